/*
 * Progress window for site generation that drives a B0101 object. Once shown, it registers its own
 * methods as the progress and result callbacks, loads the task list and starts the run. The Cancel
 * button asks B0101 to cancel. The result callback either closes the form after a cancel, or shows
 * the message and, on success, finishes the run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// サイト生成の進行を表示する画面です。
    /// </summary>
    public class B0101Form : Form
    {
        #region メンバ変数
        /// <summary>統合マクロ生成</summary>
        private B0101 b0101;

        /// <summary>アップロードモード</summary>
        private string uploadMode;

        private ProgressBar progressBar;
        private Label lblResult;
        private Button btnCancel;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="b0101">サイト情報を設定済みの統合マクロ生成</param>
        /// <param name="uploadMode">アップロードモード</param>
        public B0101Form(B0101 b0101, string uploadMode)
        {
            this.b0101 = b0101;
            this.uploadMode = uploadMode;

            this.progressBar = new ProgressBar();
            this.progressBar.Location = new Point(12, 12);
            this.progressBar.Size = new Size(360, 23);

            this.lblResult = new Label();
            this.lblResult.Name = "lblResult";
            this.lblResult.Location = new Point(12, 45);
            this.lblResult.Size = new Size(270, 23);

            this.btnCancel = new Button();
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Location = new Point(292, 41);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.ClientSize = new Size(384, 80);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "サイト生成";
            this.Shown += new EventHandler(this.B0101Form_Shown);
        }
        #endregion

        #region イベント
        /// <summary>
        /// Form_Shown：ジョブを読み込み、生成を開始する
        /// （画面の表示後に開始し、ジョブがない場合も進行と結果を画面に反映する）
        /// </summary>
        private void B0101Form_Shown(object sender, EventArgs e)
        {
            // All setup happens before Start; moving Start earlier could let progress or the
            // result be sent before these callbacks are registered.
            b0101.UploadMode = uploadMode;
            b0101.SetCallbackControl(this);
            b0101.SetProgressValueCallBack(new SetVal(SetProgressValue));
            b0101.SetResultMessageCallBack(new SetResultMessageDelegate(SetResultMessage));
            b0101.ReadTaskList();
            b0101.Start();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            b0101.Cancel();
        }
        #endregion

        #region コールバック
        /// <summary>
        /// プログレスバーに値を反映する
        /// </summary>
        private void SetProgressValue(int value)
        {
            // ProgressBar.Value must lie between Minimum and Maximum, which are 0 and 100 by
            // default here, or it throws ArgumentOutOfRangeException. B0101 therefore has to send
            // values in that range.
            progressBar.Value = value;
        }

        /// <summary>
        /// 結果を表示する。成功時は生成物を退避し、実行フラグを下ろす
        /// キャンセル時はジョブのキル後に届くため、結果を表示せずに画面を閉じる
        /// </summary>
        private void SetResultMessage(string message)
        {
            if (b0101.CancelFlag)
            {
                this.Close();
                return;
            }

            lblResult.Text = message;

            // Success is detected by exact string equality with
            // B0101.UNITING_RESULT_MESSAG_SUCCESS; any other message, including an error, is only
            // displayed. MoveTmpServer runs before EndingJobExec(false), and neither runs after a
            // cancel.
            if (message == B0101.UNITING_RESULT_MESSAG_SUCCESS)
            {
                b0101.MoveTmpServer();
                b0101.EndingJobExec(false);
            }
        }
        #endregion
    }
}
