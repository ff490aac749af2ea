/*
 * Edits one payment-method item in a dialog. P0304_Load copies the public fields SettleName,
 * SettleExplanation, CommissionSetting, CommissionConditions and Commissions into the controls.
 * Editors 1–7 hold seven price thresholds, and editors 8–14 hold the fee on the same row.
 * btnSetting_Click validates the name, the description and, unless the checkbox is checked, the
 * fee table. It writes the controls back into those public fields only when every check passes,
 * and then sets DialogResult to OK. The ValueChanged and Leave handlers of editors 1–7 warn as
 * soon as AdvanceUtil.OverMaxedPrice reports a threshold over its limit.
 */
using System;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    public partial class P0304 : BasePopUpForm
    {
        # region 定数
        /// <summary>
        /// Message ID that ShowWarningMessage passes to AdvanceMessageBox.Show. Every input-check
        /// failure in btnSetting_Click uses it, with a two-item array of field name and detail
        /// text.
        /// </summary>
        private const string MESSAGE_ID_W003 = "W003";
        # endregion
        
        # region 変数

        //ログ「アプリケーション」セクション
        private Logging log;
        
        /// <summary>
        /// 項目名
        /// </summary>
        public string SettleName = string.Empty;

        /// <summary>
        /// 説明
        /// </summary>
        public string SettleExplanation = string.Empty;

        /// <summary>
        /// 手数料設定フラグ
        /// </summary>
        public bool CommissionSetting = false;

        /// <summary>
        /// 手数料条件
        /// </summary>
        public object[] CommissionConditions = new object[7];

        /// <summary>
        /// 手数料
        /// </summary>
        public object[] Commissions = new object[7];

        # endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public P0304()
        {
            // InitializeComponent creates the controls and wires the Load and control event
            // handlers, so it must run before anything below touches a control.
            InitializeComponent();
            // The logger is keyed by the declaring type of this constructor, which is P0304. It is
            // used only in the catch blocks of the Load, checkbox and Setting handlers.
            this.log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        private void P0304_Load(object sender, EventArgs e)
        {
            // An exception while filling the controls is logged and shown as an unknown error. The
            // form still opens, holding whatever was assigned before the failure.
            try
            {
                // 項目名、説明
                this.txbKoumokumei.Text = this.SettleName;
                this.txbSetsumei.Text = this.SettleExplanation;

                // 手数料設定
                this.chbTesuuryou.Checked = this.CommissionSetting;
                // 手数料条件
                this.ultraNumericEditor1.Value = this.CommissionConditions[0];
                // Index i of CommissionConditions goes to editor i+1, so the arrays must have at
                // least seven elements. Assigning a non-empty value raises that editor's
                // ValueChanged, so a preloaded threshold over the limit triggers the W070 warning
                // during load.
                this.ultraNumericEditor2.Value = this.CommissionConditions[1];
                this.ultraNumericEditor3.Value = this.CommissionConditions[2];
                this.ultraNumericEditor4.Value = this.CommissionConditions[3];
                this.ultraNumericEditor5.Value = this.CommissionConditions[4];
                this.ultraNumericEditor6.Value = this.CommissionConditions[5];
                this.ultraNumericEditor7.Value = this.CommissionConditions[6];
                // 手数料
                this.ultraNumericEditor8.Value = this.Commissions[0];
                // Index i of Commissions goes to editor i+8, keeping each fee on the row of its
                // threshold. Fee editors have no ValueChanged or Leave handlers; their range of 0
                // to 99999999 comes only from the editor's mask and limits.
                this.ultraNumericEditor9.Value = this.Commissions[1];
                this.ultraNumericEditor10.Value = this.Commissions[2];
                this.ultraNumericEditor11.Value = this.Commissions[3];
                this.ultraNumericEditor12.Value = this.Commissions[4];
                this.ultraNumericEditor13.Value = this.Commissions[5];
                this.ultraNumericEditor14.Value = this.Commissions[6];

                // Called explicitly because setting Checked above raises CheckedChanged only when
                // the value actually changes. With CommissionSetting false the handler would not
                // run, yet the editors still need their enabled state applied.
                this.ChangeCommissionsEnable();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                var adMessageBox = new AdvanceMessageBox();
                adMessageBox.ShowUnKnownError();
                return;
            }
        }

        /// <summary>
        /// 手数料設定しないチェックボックスクリックイベント
        /// </summary>
        private void chbTesuuryou_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Enabled state of the fourteen editors changes here; their values are
                // kept, so unchecking the box brings back the earlier entries.
                this.ChangeCommissionsEnable();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                var adMessageBox = new AdvanceMessageBox();
                adMessageBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 設定ボタンクリックイベント
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Checks run top to bottom and stop at the first failure. Each failure shows W003,
            // focuses and selects the offending control, and returns without touching the public
            // fields or DialogResult, so the dialog stays open.
            try
            {
                // チェックフラグ
                string[] emptyChk;
                // Threshold of the last row that had both a threshold and a fee. A fully empty row
                // leaves it unchanged, and it starts at 0.
                int priceChk = 0;

                // 入力チェック
                if (this.txbKoumokumei.Text.Length == 0 ||
                    AdvanceUtil.IsValidMasterData(this.txbKoumokumei.Text, true))
                {
                    // The name is rejected when it is empty or when AdvanceUtil.IsValidMasterData
                    // returns true. The message says it is required and may not contain control
                    // characters.
                    emptyChk = new string[] { "項目名", Environment.NewLine + "・必ず入力してください。" + Environment.NewLine + "・制御文字は使えません。" };
                    this.ShowWarningMessage(emptyChk);
                    // フォーカス
                    txbKoumokumei.Focus();
                    // Selecting the text after focusing lets the user type over the rejected name
                    // directly.
                    txbKoumokumei.SelectAll();
                    return;
                }

                // 入力チェック
                if (AdvanceUtil.IsValidMasterData(this.txbSetsumei.Text, false))
                {
                    // The description has no emptiness test and passes false to the helper; only
                    // the helper's result decides, with the control-character message.
                    emptyChk = new string[] { "説明", Environment.NewLine + "・制御文字は使えません。" };
                    this.ShowWarningMessage(emptyChk);
                    // フォーカス
                    txbSetsumei.Focus();
                    txbSetsumei.SelectAll();
                    return;
                }

                // When the checkbox is checked, the editors are disabled and the whole fee table
                // is skipped. Their current values are still copied into the public arrays below,
                // without the normalisation or the checks.
                if (!this.chbTesuuryou.Checked)
                {
                    //DBNullをnullに
                    this.ultraNumericEditor1.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor1.Value);
                    // Every editor is normalised first because the pairing and ordering tests
                    // below treat only null as empty. The normalised values are also the ones
                    // stored on success.
                    this.ultraNumericEditor2.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor2.Value);
                    this.ultraNumericEditor3.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor3.Value);
                    this.ultraNumericEditor4.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor4.Value);
                    this.ultraNumericEditor5.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor5.Value);
                    this.ultraNumericEditor6.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor6.Value);
                    this.ultraNumericEditor7.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor7.Value);
                    this.ultraNumericEditor8.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor8.Value);
                    this.ultraNumericEditor9.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor9.Value);
                    this.ultraNumericEditor10.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor10.Value);
                    this.ultraNumericEditor11.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor11.Value);
                    this.ultraNumericEditor12.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor12.Value);
                    this.ultraNumericEditor13.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor13.Value);
                    this.ultraNumericEditor14.Value = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor14.Value);

                    // 条件のみ入力 もしくは 手数料のみ入力
                    if (
                         (this.ultraNumericEditor1.Value == null && this.ultraNumericEditor8.Value != null) ||
                         (this.ultraNumericEditor1.Value != null && this.ultraNumericEditor8.Value == null)
                        )
                    {
                        // Row 1 fails when only one of threshold and fee is entered. Both empty is
                        // allowed and leaves priceChk at 0. It has no ordering test, because its
                        // minimum of 0 can never be below the starting bound.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        ultraNumericEditor1.Focus();
                        ultraNumericEditor1.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor1.Value != null && this.ultraNumericEditor8.Value != null)
                    {
                        // The editor's Double threshold is converted to int and becomes the bound
                        // that later rows must exceed.
                        priceChk = Convert.ToInt32(this.ultraNumericEditor1.Value);
                    }

                    // 条件のみ入力 もしくは 手数料のみ入力 もしくは 前行までの条件以下ならNG
                    if ((this.ultraNumericEditor2.Value == null && this.ultraNumericEditor9.Value != null) ||
                        (this.ultraNumericEditor2.Value != null && this.ultraNumericEditor9.Value == null) ||
                        (this.ultraNumericEditor2.Value != null && Convert.ToInt32(this.ultraNumericEditor2.Value) <= priceChk))
                    {
                        // Row 2 fails on a half-filled pair, or on a threshold not strictly above
                        // priceChk. For example, rows 1 and 2 both 1000 fails here, while row 1
                        // empty and row 2 = 500 passes because priceChk is still 0.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor2.Focus();
                        this.ultraNumericEditor2.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor2.Value != null && this.ultraNumericEditor9.Value != null)
                    {
                        // Only a complete row moves the bound forward. A half-filled row has
                        // already returned above, so this branch sees only complete or fully empty
                        // rows.
                        priceChk = Convert.ToInt32(this.ultraNumericEditor2.Value);
                    }

                    // 条件のみ入力 もしくは 手数料のみ入力 もしくは 前行までの条件以下ならNG
                    if ((this.ultraNumericEditor3.Value == null && this.ultraNumericEditor10.Value != null) ||
                        (this.ultraNumericEditor3.Value != null && this.ultraNumericEditor10.Value == null) ||
                        (this.ultraNumericEditor3.Value != null && Convert.ToInt32(this.ultraNumericEditor3.Value) <= priceChk))
                    {
                        // Rows 3 to 6 repeat the row 2 rule against the running bound, so an empty
                        // middle row is skipped. Thresholds 1000, empty, 3000 pass; 1000, empty,
                        // 800 fail here, focusing editor 3.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor3.Focus();
                        this.ultraNumericEditor3.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor3.Value != null && this.ultraNumericEditor10.Value != null)
                    {
                        priceChk = Convert.ToInt32(this.ultraNumericEditor3.Value);
                    }

                    // 条件のみ入力 もしくは 手数料のみ入力 もしくは 前行までの条件以下ならNG
                    if ((this.ultraNumericEditor4.Value == null && this.ultraNumericEditor11.Value != null) ||
                        (this.ultraNumericEditor4.Value != null && this.ultraNumericEditor11.Value == null) ||
                        (this.ultraNumericEditor4.Value != null && Convert.ToInt32(this.ultraNumericEditor4.Value) <= priceChk))
                    {
                        // Focus goes to the threshold editor of the failing row even when the
                        // missing value is its fee.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor4.Focus();
                        this.ultraNumericEditor4.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor4.Value != null && this.ultraNumericEditor11.Value != null)
                    {
                        priceChk = Convert.ToInt32(this.ultraNumericEditor4.Value);
                    }

                    // 条件のみ入力 もしくは 手数料のみ入力 もしくは 前行までの条件以下ならNG
                    if ((this.ultraNumericEditor5.Value == null && this.ultraNumericEditor12.Value != null) ||
                        (this.ultraNumericEditor5.Value != null && this.ultraNumericEditor12.Value == null) ||
                        (this.ultraNumericEditor5.Value != null && Convert.ToInt32(this.ultraNumericEditor5.Value) <= priceChk))
                    {
                        // A fee of 0 counts as entered, since only null is treated as empty.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor5.Focus();
                        this.ultraNumericEditor5.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor5.Value != null && this.ultraNumericEditor12.Value != null)
                    {
                        priceChk = Convert.ToInt32(this.ultraNumericEditor5.Value);
                    }

                    // 条件のみ入力 もしくは 手数料のみ入力 もしくは 前行までの条件以下ならNG
                    if ((this.ultraNumericEditor6.Value == null && this.ultraNumericEditor13.Value != null) ||
                        (this.ultraNumericEditor6.Value != null && this.ultraNumericEditor13.Value == null) ||
                        (this.ultraNumericEditor6.Value != null && Convert.ToInt32(this.ultraNumericEditor6.Value) <= priceChk))
                    {
                        // Row 6 is the last row checked by the strictly-increasing rule before the
                        // final row's own test.
                        emptyChk = new string[] { "手数料(～円まで)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor6.Focus();
                        this.ultraNumericEditor6.SelectAll();

                        return;
                    }
                    else if (this.ultraNumericEditor6.Value != null && this.ultraNumericEditor13.Value != null)
                    {
                        // After this step priceChk holds the highest complete threshold among rows
                        // 1 to 6, or 0 if all of them were empty.
                        priceChk = Convert.ToInt32(this.ultraNumericEditor6.Value);
                    }

                    // 最終行は条件と手数料が必須、前行までの条件より小さければNG
                    if (this.ultraNumericEditor7.Value == null || 
                        this.ultraNumericEditor14.Value == null || 
                        Convert.ToInt32(this.ultraNumericEditor7.Value) < priceChk)
                    {
                        // The last row is required whenever fees are configured. It may equal the
                        // bound because this test uses < rather than <=: with a bound of 30000, a
                        // last threshold of 30000 passes and 29999 fails. If rows 1–6 are all
                        // empty, the bound is 0 and only both values are needed.
                        emptyChk = new string[] { "手数料(～円を超える場合)", 
                                                  Environment.NewLine + "・必ず条件と手数料を入力してください。"+ Environment.NewLine +"・上から価格が低い順に入力してください。" };
                        this.ShowWarningMessage(emptyChk);

                        // フォーカス
                        this.ultraNumericEditor7.Focus();
                        this.ultraNumericEditor7.SelectAll();

                        return;
                    }
                }

                // 設定
                this.SettleName = this.txbKoumokumei.Text;
                // Reached when every check passed or the fee table was skipped. The arrays are
                // filled element by element, so a caller holding the same array instances sees the
                // new values.
                this.SettleExplanation = this.txbSetsumei.Text;

                // 手数料設定
                this.CommissionSetting = this.chbTesuuryou.Checked;
                // 手数料条件
                this.CommissionConditions[0] = this.ultraNumericEditor1.Value;
                this.CommissionConditions[1] = this.ultraNumericEditor2.Value;
                this.CommissionConditions[2] = this.ultraNumericEditor3.Value;
                this.CommissionConditions[3] = this.ultraNumericEditor4.Value;
                this.CommissionConditions[4] = this.ultraNumericEditor5.Value;
                this.CommissionConditions[5] = this.ultraNumericEditor6.Value;
                this.CommissionConditions[6] = this.ultraNumericEditor7.Value;
                // 手数料
                this.Commissions[0] = this.ultraNumericEditor8.Value;
                // Values are stored as the editors' objects, which are null for empty cells after
                // the normalisation above.
                this.Commissions[1] = this.ultraNumericEditor9.Value;
                this.Commissions[2] = this.ultraNumericEditor10.Value;
                this.Commissions[3] = this.ultraNumericEditor11.Value;
                this.Commissions[4] = this.ultraNumericEditor12.Value;
                this.Commissions[5] = this.ultraNumericEditor13.Value;
                this.Commissions[6] = this.ultraNumericEditor14.Value;

                // ダイアログを閉じる
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                var adMessageBox = new AdvanceMessageBox();
                adMessageBox.ShowUnKnownError();
                // Returning leaves DialogResult unset, so an exception during validation or saving
                // keeps the dialog open. Fields already written before the exception keep their
                // new values.
                return;
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ダイアログを閉じる
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// W003のメッセージを、引数配列で組み立てて表示する
        /// </summary>
        /// <param name="replaceItem">置換文字列</param>
        private void ShowWarningMessage(string[] replaceItem)
        {
            // A new message box is created per call. Every caller passes the field name first,
            // then detail text that starts with a line break.
            var adMessageBox = new AdvanceMessageBox();
            adMessageBox.Show(MESSAGE_ID_W003, replaceItem);
        }

        /// <summary>
        /// 手数料設定有効・無効チェンジ
        /// </summary>
        private void ChangeCommissionsEnable()
        {
            // Each of the fourteen editors takes the inverse of the checkbox: checked disables
            // them all, unchecked enables them. The name and description boxes are never touched.
            this.ultraNumericEditor1.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor2.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor3.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor4.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor5.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor6.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor7.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor8.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor9.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor10.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor11.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor12.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor13.Enabled = !this.chbTesuuryou.Checked;
            this.ultraNumericEditor14.Enabled = !this.chbTesuuryou.Checked;
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor1_ValueChanged(object sender, EventArgs e)
        {
            // A value whose ConvString result is empty skips the check. Any other value is
            // converted to decimal and then double before it goes to OverMaxedPrice.
            if (!AdvanceUtil.ConvString(ultraNumericEditor1.Value).Equals(string.Empty))
            {
                // When the helper reports the threshold over its limit, W070 is shown and focus
                // returns to the editor. The value itself is neither cleared nor rejected, and
                // btnSetting_Click does not repeat this check.
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor1.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    // The replacement text is the row label shown in the W070 message.
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor1.Focus();
                }
            }
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor2_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check as editor 1, for the row 2 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor2.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor2.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor2.Focus();
                }
            }
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor3_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check as editor 1, for the row 3 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor3.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor3.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor3.Focus();
                }
            }
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor4_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check as editor 1, for the row 4 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor4.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor4.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor4.Focus();
                }
            }
        }

        
        //入力時のアラートチェック。
        private void ultraNumericEditor5_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check as editor 1, for the row 5 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor5.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor5.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor5.Focus();
                }
            }
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor6_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check as editor 1, for the row 6 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor6.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor6.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor6.Focus();
                }
            }
        }

        //入力時のアラートチェック。
        private void ultraNumericEditor7_ValueChanged(object sender, EventArgs e)
        {
            // Same over-limit check for the final-row threshold. Its W070 text uses the same row
            // label as rows 1 to 6, not the final row's label.
            if (!AdvanceUtil.ConvString(ultraNumericEditor7.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor7.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor7.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor1_Leave(object sender, EventArgs e)
        {
            // Runs the same check when focus leaves the editor, so leaving with an over-limit
            // value shows the warning every time. This includes a value preloaded in P0304_Load.
            if (!AdvanceUtil.ConvString(ultraNumericEditor1.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor1.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    // Calling Focus inside the Leave handler pulls focus back into this editor.
                    ultraNumericEditor1.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor2_Leave(object sender, EventArgs e)
        {
            // Same leave-time check as editor 1, for the row 2 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor2.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor2.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor2.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor3_Leave(object sender, EventArgs e)
        {
            // Same leave-time check as editor 1, for the row 3 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor3.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor3.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor3.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor4_Leave(object sender, EventArgs e)
        {
            // Same leave-time check as editor 1, for the row 4 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor4.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor4.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor4.Focus();
                }
            }
        }

        
        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor5_Leave(object sender, EventArgs e)
        {
            // Same leave-time check as editor 1, for the row 5 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor5.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor5.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor5.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor6_Leave(object sender, EventArgs e)
        {
            // Same leave-time check as editor 1, for the row 6 threshold.
            if (!AdvanceUtil.ConvString(ultraNumericEditor6.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor6.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    ultraNumericEditor6.Focus();
                }
            }
        }

        //入力時のアラートチェック。(2015/04/09)
        private void ultraNumericEditor7_Leave(object sender, EventArgs e)
        {
            // Same leave-time check for the final-row threshold, with the same message text as its
            // ValueChanged handler.
            if (!AdvanceUtil.ConvString(ultraNumericEditor7.Value).Equals(string.Empty))
            {
                if (AdvanceUtil.OverMaxedPrice((double)Convert.ToDecimal(ultraNumericEditor7.Value)) == true)
                {
                    var adMessageBox = new AdvanceMessageBox();
                    adMessageBox.Show("W070", new string[] { "手数料(～円まで)には、" });
                    // Focus returns here, so the user keeps returning to this editor with the
                    // warning until the value no longer exceeds the limit.
                    ultraNumericEditor7.Focus();
                }
            }
        }
    }
}
