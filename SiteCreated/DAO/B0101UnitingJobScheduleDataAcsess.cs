/*
 * Sets or clears the execution flag on every job-schedule row for one site and site-creation mode,
 * using a single UPDATE run through AdvanceDataAcccessUtil.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
	/// <summary>
	/// 結合ジョブの実行フラグを更新する処理クラスです。
	/// </summary>
    internal class B0101UnitingJobScheduleDataAcsess
	{
        #region メンバ変数

        private AdvanceDataAcccessUtil _adau = null;

        //ロギング
        protected Logging log;
		#endregion

        #region コンストラクタ
        public B0101UnitingJobScheduleDataAcsess()
        {
            _adau = new AdvanceDataAcccessUtil();
            // 呼出しメソッド名を取得し、ログオブジェクトを生成する
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

		#region Updateメソッド
        /// <summary>
        /// サイトとサイト作成モードのすべてのジョブに実行フラグを設定します
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <param name="execFlg">実行フラグ</param>
        /// <param name="siteCreateMode">サイト作成モード</param>
        public void AllExecFlg(int siteId, bool execFlg, string siteCreateMode)
        {
            string strSQL = string.Empty;
            strSQL = strSQL + "update DT_UNITING_JOB_SCHEDULE ";
            strSQL = strSQL + "set    EXEC_FLG = ? ";
            strSQL = strSQL + "where  SITE_ID = ? ";
            strSQL = strSQL + "and    SITE_CREATE_MODE = ? ";

            log.Debug("strSQL生成");

            OleDbCommand cmdOleDb = new OleDbCommand(strSQL);
            // These three parameters must stay in this order, because only their values are passed
            // on and they bind by position to the three "?" marks; the OleDbType given here is not
            // used. The row count returned by Update is discarded, so a site with no matching rows
            // gives no sign of it.
            cmdOleDb.Parameters.Add("EXEC_FLG", OleDbType.Boolean).Value = execFlg;
            cmdOleDb.Parameters.Add("SITE_ID", OleDbType.Integer).Value = siteId;
            cmdOleDb.Parameters.Add("SITE_CREATE_MODE", OleDbType.VarChar).Value = siteCreateMode;

            log.Debug("SQL実行");
            _adau.Update(cmdOleDb);
            log.Debug("SQL実行完了");
        }
		#endregion
	}
}
