/*
 * Reads and writes one site's shopping-cart settings through OLE DB commands. The settings are a
 * single DT_CART row of texts, flags, discount and cash-on-delivery thresholds, plus three
 * per-site lists in DT_CART_ORDER, DT_CART_SETTLE_PROCEDURE and DT_CART_SETTLE_AGENT. Every method
 * builds SQL with positional ? markers, binds values in marker order and hands the command to an
 * AdvanceDataAcccessUtil. Reads create their own util instance, while inserts, updates and deletes
 * take one from the caller, so a caller can run several writes through the same instance. Decimal
 * thresholds and fees go through SetMinusValueToDBNull, so a negative value is stored as NULL.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls. Inserts and updates report success
    /// only when exactly one row changed, while deletes report true without looking at the count.
    /// </summary>
    public class S0304DataAccess
    {
        /// <summary>
        /// カート情報を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public DataSet SelectCartInfo(int site_id)
        {
            // Loads the whole cart configuration for the site with no ORDER BY. The column list
            // matches the SET list in UpdateCartInfo, so a column added to one belongs in the
            // other as well.
            string sql =
@" SELECT 
 REPORTS_DISP, 
 REPORT_COMMENT, 
 DISP_ADDR_SEPARATELY, 
 ADDR_COMM_SEPARATELY, 
 DELI_ETC_DISP, 
 DELI_ETC_COMMENT, 
 GUIDE_MAIL_DISP, 
 GUIDE_MAIL_COMM, 
 DISCOUNT_SETTING_COND1, 
 DISCOUNT_SETTING_RATE1, 
 DISCOUNT_SETTING_COND2, 
 DISCOUNT_SETTING_RATE2, 
 DISCOUNT_SETTING_COND3, 
 DISCOUNT_SETTING_RATE3, 
 CASH_DELI_SET_CONDITION1, 
 CASH_DELI_SET_AMOUNT1, 
 CASH_DELI_SET_CONDITION2, 
 CASH_DELI_SET_AMOUNT2, 
 CASH_DELI_SET_CONDITION3, 
 CASH_DELI_SET_AMOUNT3, 
 NEW_ARRIVED_ICON_DISP, 
 NEW_ICON_IMAGE, 
 SP_PRICE_ICON, 
 RECOM_ICON, 
 CMD_INQUIRY, 
 CMD_INQUIRY_ACKNOW, 
 CMD_INQUIRY_CANCELL, 
 ORDER_BTN, 
 ORDER_CONFIRM, 
 ORDER_CANCEL, 
 TRANS_COMMENT, 
 TAG_APPLICATION, 
 TAG_THANKS, 
 TAG_CMD_INQUIRY 
 FROM 
 DT_CART 
 WHERE SITE_ID = ? ";

            // Read methods create a fresh util instance instead of taking one from the caller.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // The command carries only SQL text; it has no connection of its own here.
            OleDbCommand cm = new OleDbCommand(sql);

            // OLE DB binds ? markers by position, not by the name given here, so the name only
            // labels the parameter and each marker needs exactly one parameter in the same order.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            // A site_id with no cart row matches nothing, so the query returns no data rather than
            // failing.
            return dac.Search(cm);
        }

        #region {購入フォーム情報}

        /// <summary>
        /// 購入フォーム情報を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public DataSet SelectCartOrderInfo(int site_id)
        {
            // Rows come back sorted by ORDER_DISP, so callers get the purchase form items in
            // display order; rows with equal ORDER_DISP come in whatever order the database
            // chooses.
            string sql =
@" SELECT 
 ITEM_ID, 
 ITEM_NAME, 
 PURCHASER_DISP, 
 PURCHASER, 
 ADDR_DISP_SEPARATELY, 
 ADDR_INDISP_SEPARATELY, 
 ORDER_DISP, 
 ITEM_EXPLANATION, 
 DISP_FORM, 
 CHOICES, 
 ARBITRARY_FLG 
 FROM 
 DT_CART_ORDER 
 WHERE SITE_ID = ? 
 ORDER BY 
 ORDER_DISP";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            return dac.Search(cm);
        }

        #endregion

        #region {精算方法情報}

        /// <summary>
        /// 精算方法情報を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public DataSet SelectCartSettleProcedureInfo(int site_id)
        {
            // Returns all of one site's settlement methods sorted by ORDER_DISP. Each row holds
            // seven condition/fee pairs that were written through SetMinusValueToDBNull and so may
            // be NULL.
            string sql =
@" SELECT 
 SETTLE_METHOD_ID, 
 SETTLE_METHOD_NAME, 
 DISP, 
 ORDER_DISP, 
 EXPLANATION, 
 COMMISSION_SETTING, 
 COMMISSION_COND1, 
 COMMISSION_1, 
 COMMISSION_COND2, 
 COMMISSION_2, 
 COMMISSION_COND3, 
 COMMISSION_3, 
 COMMISSION_COND4, 
 COMMISSION_4, 
 COMMISSION_COND5, 
 COMMISSION_5, 
 COMMISSION_COND6, 
 COMMISSION_6, 
 COMMISSION_COND7, 
 COMMISSION_7, 
 ARBITRARY_FLG 
 FROM 
 DT_CART_SETTLE_PROCEDURE 
 WHERE SITE_ID = ? 
 ORDER BY 
 ORDER_DISP";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            return dac.Search(cm);
        }

        #endregion

        #region {決済代行会社情報}

        /// <summary>
        /// 決済代行会社情報を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public DataSet SelectCartSettleAgentInfo(int site_id)
        {
            // Reads one site's settlement agency rows in ORDER_DISP order. In this class, agency
            // rows are only read here and changed by UpdateCartSettleAgentInfo.
            string sql =
@" SELECT 
 SETTLE_AGENCY_ID, 
 SETTLE_AGENCY_NAME, 
 DISP, 
 ORDER_DISP, 
 MEMBER_STORE_IP, 
 SETTLEMENT_PAGE_URL, 
 EXPLANATION, 
 VISA_DISP, 
 MASTER_DISP, 
 JCB_DISP, 
 AMEX_DISP, 
 DINERS_DISP 
 FROM 
 DT_CART_SETTLE_AGENT 
 WHERE SITE_ID = ? 
 ORDER BY 
 ORDER_DISP";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            return dac.Search(cm);
        }

        #endregion


        /// <summary>
        /// 購入フォーム情報の最大値を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public object SelectCartOrderMaxItemId(int site_id)
        {
            // MAX is limited to one site, so IDs of other sites don't count. In SQL, MAX over no
            // rows is NULL, so a site without purchase form rows gives NULL rather than zero.
            string sql =
@" SELECT 
 MAX(ITEM_ID) AS ITEM_ID 
 FROM 
 DT_CART_ORDER 
 WHERE SITE_ID = ? ";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            // GetScalar hands back a bare object, so the caller has to convert it and allow for
            // the NULL case.
            return dac.GetScalar(cm);
        }

        /// <summary>
        /// 精算方法情報の最大値を取得します。
        /// </summary>
        /// <param name="site_id">サイトID</param>
        /// <returns></returns>
        public object SelectCartSettleProcedureMaxMethodId(int site_id)
        {
            // Works like SelectCartOrderMaxItemId, but for SETTLE_METHOD_ID; a site with no
            // settlement methods gives NULL.
            string sql =
@" SELECT 
 MAX(SETTLE_METHOD_ID) AS SETTLE_METHOD_ID 
 FROM 
 DT_CART_SETTLE_PROCEDURE 
 WHERE SITE_ID = ? ";

            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            return dac.GetScalar(cm);
        }

        #region {購入フォーム情報 追加・更新・削除}

        /// <summary>
        /// カーと情報(購入フォーム情報)を登録します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="cart">購入フォーム情報</param>
        /// <returns></returns>
        public bool InsertCartOrder(
            AdvanceDataAcccessUtil dac, S0304CartOrder cart)
        {
            // ITEM_ID is taken from cart.ItemId as the caller set it; this method neither
            // generates nor checks it.
            string sql =
@" INSERT INTO 
 DT_CART_ORDER
 (
 SITE_ID,
 ITEM_ID,
 ITEM_NAME,
 PURCHASER_DISP,
 PURCHASER,
 ADDR_DISP_SEPARATELY,
 ADDR_INDISP_SEPARATELY,
 ORDER_DISP,
 ITEM_EXPLANATION,
 DISP_FORM,
 CHOICES,
 ARBITRARY_FLG
 ) 
 VALUES 
 (
 ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?
 ) ";

            OleDbCommand cm = new OleDbCommand(sql);

            // Parameters are added in the same order as the column list, because OLE DB matches
            // them to the markers by position; swapping two lines can write values into the wrong
            // columns.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = cart.SiteId;
            cm.Parameters.Add("ITEM_ID", OleDbType.Integer).Value = cart.ItemId;
            cm.Parameters.Add("ITEM_NAME", OleDbType.VarChar).Value = cart.ItemName;
            cm.Parameters.Add("PURCHASER_DISP", OleDbType.Boolean).Value = cart.PurchaserDisp;
            cm.Parameters.Add("PURCHASER", OleDbType.Boolean).Value = cart.Purchaser;
            cm.Parameters.Add("ADDR_DISP_SEPARATELY", OleDbType.Boolean).Value = cart.AddrDispSeparately;
            cm.Parameters.Add("ADDR_INDISP_SEPARATELY", OleDbType.Boolean).Value = cart.AddrIndispSeparately;
            cm.Parameters.Add("ORDER_DISP", OleDbType.Integer).Value = cart.OrderDisp;
            cm.Parameters.Add("ITEM_EXPLANATION", OleDbType.VarChar).Value = cart.ItemExplanation;
            // DISP_FORM is bound as a fixed-length Char, unlike the VarChar text columns.
            cm.Parameters.Add("DISP_FORM", OleDbType.Char).Value = cart.DispForm;
            cm.Parameters.Add("CHOICES", OleDbType.VarChar).Value = cart.Choices;
            cm.Parameters.Add("ARBITRARY_FLG", OleDbType.Boolean).Value = cart.ArbitraryFlg;

            // Update runs the command through the caller's util and gives back a count, which
            // decides the result below.
            int row = dac.Update(cm);

            // Only a count of exactly one means success: 1 gives true, while 0 or 2 gives false.
            // Returning false does not undo anything the command already wrote.
            if (row <= 0 || row > 1)
            {
                return false;
            }
            
            return true;
        }

        #endregion

        #region {精算方法情報 追加・更新・削除}

        /// <summary>
        /// カーと情報(精算方法情報)を登録します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="cart">精算方法情報</param>
        /// <returns></returns>
        public bool InsertCartSettleProcedure(
            AdvanceDataAcccessUtil dac, S0304CartSettleProcedure cart)
        {
            // As in InsertCartOrder, the key SETTLE_METHOD_ID comes from the caller's object, and
            // the markers follow the column list in order.
            string sql =
@" INSERT INTO 
 DT_CART_SETTLE_PROCEDURE
 (
 SITE_ID,
 SETTLE_METHOD_ID,
 SETTLE_METHOD_NAME,
 DISP,
 ORDER_DISP,
 EXPLANATION,
 COMMISSION_SETTING,
 COMMISSION_COND1,
 COMMISSION_1,
 COMMISSION_COND2,
 COMMISSION_2,
 COMMISSION_COND3,
 COMMISSION_3,
 COMMISSION_COND4,
 COMMISSION_4,
 COMMISSION_COND5,
 COMMISSION_5,
 COMMISSION_COND6,
 COMMISSION_6,
 COMMISSION_COND7,
 COMMISSION_7,
 ARBITRARY_FLG
 ) 
 VALUES 
 (
 ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?
 ) ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = cart.SiteId;
            cm.Parameters.Add("SETTLE_METHOD_ID", OleDbType.Integer).Value = cart.SettleMethodId;
            cm.Parameters.Add("SETTLE_METHOD_NAME", OleDbType.VarChar).Value = cart.SettleMethodName;
            cm.Parameters.Add("DISP", OleDbType.Boolean).Value = cart.Disp;
            cm.Parameters.Add("ORDER_DISP", OleDbType.Integer).Value = cart.OrderDisp;
            cm.Parameters.Add("EXPLANATION", OleDbType.VarChar).Value = cart.Explanation;
            cm.Parameters.Add("COMMISSION_SETTING", OleDbType.Boolean).Value = cart.CommissionSetting;
            // Each condition and fee goes through SetMinusValueToDBNull. A CommissionCond1 of -1
            // is stored as NULL, 0 as 0 and 3000 as 3000, so a negative value is how a pair is
            // left empty.
            cm.Parameters.Add("COMMISSION_COND1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond1);
            cm.Parameters.Add("COMMISSION_1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission1);
            cm.Parameters.Add("COMMISSION_COND2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond2);
            cm.Parameters.Add("COMMISSION_2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission2);
            cm.Parameters.Add("COMMISSION_COND3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond3);
            cm.Parameters.Add("COMMISSION_3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission3);
            cm.Parameters.Add("COMMISSION_COND4", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond4);
            cm.Parameters.Add("COMMISSION_4", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission4);
            cm.Parameters.Add("COMMISSION_COND5", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond5);
            cm.Parameters.Add("COMMISSION_5", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission5);
            cm.Parameters.Add("COMMISSION_COND6", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond6);
            cm.Parameters.Add("COMMISSION_6", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission6);
            cm.Parameters.Add("COMMISSION_COND7", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond7);
            cm.Parameters.Add("COMMISSION_7", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission7);
            cm.Parameters.Add("ARBITRARY_FLG", OleDbType.Boolean).Value = cart.ArbitraryFlg;

            int row = dac.Update(cm);

            // Same rule as the purchase form insert: true only for exactly one inserted row.
            if (row <= 0 || row > 1)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region {更新}

        /// <summary>
        /// カーと情報を更新します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="cart">カートデータセット</param>
        /// <returns></returns>
        public bool UpdateCartInfo(
            AdvanceDataAcccessUtil dac, int site_id, S0304Cart cart)
        {
            // Overwrites every settings column of the site's DT_CART row at once. Because no
            // column is skipped, each property of cart must hold the value to keep, not only the
            // changed ones.
            string sql =
@" UPDATE 
 DT_CART
 SET 
 REPORTS_DISP = ?, 
 REPORT_COMMENT = ?, 
 DISP_ADDR_SEPARATELY = ?, 
 ADDR_COMM_SEPARATELY = ?, 
 DELI_ETC_DISP = ?, 
 DELI_ETC_COMMENT = ?, 
 GUIDE_MAIL_DISP = ?, 
 GUIDE_MAIL_COMM = ?, 
 DISCOUNT_SETTING_COND1 = ?, 
 DISCOUNT_SETTING_RATE1 = ?, 
 DISCOUNT_SETTING_COND2 = ?, 
 DISCOUNT_SETTING_RATE2 = ?, 
 DISCOUNT_SETTING_COND3 = ?, 
 DISCOUNT_SETTING_RATE3 = ?, 
 CASH_DELI_SET_CONDITION1 = ?, 
 CASH_DELI_SET_AMOUNT1 = ?, 
 CASH_DELI_SET_CONDITION2 = ?, 
 CASH_DELI_SET_AMOUNT2 = ?, 
 CASH_DELI_SET_CONDITION3 = ?, 
 CASH_DELI_SET_AMOUNT3 = ?, 
 NEW_ARRIVED_ICON_DISP = ?, 
 NEW_ICON_IMAGE = ?, 
 SP_PRICE_ICON = ?, 
 RECOM_ICON = ?, 
 CMD_INQUIRY = ?, 
 CMD_INQUIRY_ACKNOW = ?, 
 CMD_INQUIRY_CANCELL = ?, 
 ORDER_BTN = ?, 
 ORDER_CONFIRM = ?, 
 ORDER_CANCEL = ?, 
 TRANS_COMMENT = ?, 
 TAG_APPLICATION = ?, 
 TAG_THANKS = ?, 
 TAG_CMD_INQUIRY = ?
 WHERE SITE_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            // Parameters follow the SET list order and then the WHERE key, matching the markers by
            // position.
            cm.Parameters.Add("REPORTS_DISP", OleDbType.Boolean).Value = cart.ReportsDisp;
            cm.Parameters.Add("REPORT_COMMENT", OleDbType.VarChar).Value = cart.ReportComment;
            cm.Parameters.Add("DISP_ADDR_SEPARATELY", OleDbType.Boolean).Value = cart.DispAddrSeparately;
            cm.Parameters.Add("ADDR_COMM_SEPARATELY", OleDbType.VarChar).Value = cart.AddrCommSeparately;
            cm.Parameters.Add("DELI_ETC_DISP", OleDbType.Boolean).Value = cart.DeliEtcDisp;
            cm.Parameters.Add("DELI_ETC_COMMENT", OleDbType.VarChar).Value = cart.DeliEtcComment;
            cm.Parameters.Add("GUIDE_MAIL_DISP", OleDbType.Boolean).Value = cart.GuideMailDisp;
            cm.Parameters.Add("GUIDE_MAIL_COMM", OleDbType.VarChar).Value = cart.GuideMailComm;
            // Discount and cash-on-delivery values follow the same negative-to-NULL rule: a
            // DiscountSettingRate1 of -1 clears the column, while 5 stores 5.
            cm.Parameters.Add("DISCOUNT_SETTING_COND1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingCond1);
            cm.Parameters.Add("DISCOUNT_SETTING_RATE1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingRate1);
            cm.Parameters.Add("DISCOUNT_SETTING_COND2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingCond2);
            cm.Parameters.Add("DISCOUNT_SETTING_RATE2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingRate2);
            cm.Parameters.Add("DISCOUNT_SETTING_COND3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingCond3);
            cm.Parameters.Add("DISCOUNT_SETTING_RATE3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.DiscountSettingRate3);
            cm.Parameters.Add("CASH_DELI_SET_CONDITION1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetCondition1);
            cm.Parameters.Add("CASH_DELI_SET_AMOUNT1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetAmount1);
            cm.Parameters.Add("CASH_DELI_SET_CONDITION2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetCondition2);
            cm.Parameters.Add("CASH_DELI_SET_AMOUNT2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetAmount2);
            cm.Parameters.Add("CASH_DELI_SET_CONDITION3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetCondition3);
            cm.Parameters.Add("CASH_DELI_SET_AMOUNT3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CashDeliSetAmount3);
            // NEW_ARRIVED_ICON_DISP is bound as an Integer, unlike the Boolean display flags above
            // it.
            cm.Parameters.Add("NEW_ARRIVED_ICON_DISP", OleDbType.Integer).Value = cart.NewArrivedIconDisp;
            cm.Parameters.Add("NEW_ICON_IMAGE", OleDbType.VarChar).Value = cart.NewIconImage;
            cm.Parameters.Add("SP_PRICE_ICON", OleDbType.VarChar).Value = cart.SpPriceIcon;
            cm.Parameters.Add("RECOM_ICON", OleDbType.VarChar).Value = cart.RecomIcon;
            cm.Parameters.Add("CMD_INQUIRY", OleDbType.VarChar).Value = cart.CmdInquiry;
            cm.Parameters.Add("CMD_INQUIRY_ACKNOW", OleDbType.VarChar).Value = cart.CmdInquiryAcknow;
            cm.Parameters.Add("CMD_INQUIRY_CANCELL", OleDbType.VarChar).Value = cart.CmdInquiryCancell;
            cm.Parameters.Add("ORDER_BTN", OleDbType.VarChar).Value = cart.OrderBtn;
            cm.Parameters.Add("ORDER_CONFIRM", OleDbType.VarChar).Value = cart.OrderConfirm;
            cm.Parameters.Add("ORDER_CANCEL", OleDbType.VarChar).Value = cart.OrderCancel;
            cm.Parameters.Add("TRANS_COMMENT", OleDbType.VarChar).Value = cart.TransComment;
            cm.Parameters.Add("TAG_APPLICATION", OleDbType.VarChar).Value = cart.TagApplication;
            cm.Parameters.Add("TAG_THANKS", OleDbType.VarChar).Value = cart.TagThanks;
            cm.Parameters.Add("TAG_CMD_INQUIRY", OleDbType.VarChar).Value = cart.TagCmdInquiry;

            // SITE_ID is added last because its marker is the last one in the SQL; adding it first
            // would shift every value by one column.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;

            int row = dac.Update(cm);

            // If the site has no DT_CART row, the count is 0 and the result is false. This method
            // never inserts that row, so it must already exist.
            if (row <= 0 || row > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// カーと情報(購入フォーム情報)を更新します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="cart">カートデータセット</param>
        /// <returns></returns>
        public bool UpdateCartOrderInfo(
            AdvanceDataAcccessUtil dac, int site_id, int item_id,
            S0304CartOrder cart)
        {
            // Updates one purchase form item chosen by site and item ID. The item ID is not in the
            // SET list and cannot change here, and cart.SiteId and cart.ItemId are not read.
            string sql =
@" UPDATE 
 DT_CART_ORDER
 SET 
 ITEM_NAME = ?,
 PURCHASER_DISP = ?,
 PURCHASER = ?,
 ADDR_DISP_SEPARATELY = ?,
 ADDR_INDISP_SEPARATELY = ?,
 ORDER_DISP = ?,
 ITEM_EXPLANATION = ?,
 DISP_FORM = ?,
 CHOICES = ?,
 ARBITRARY_FLG = ?
 WHERE SITE_ID = ? 
 AND ITEM_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("ITEM_NAME", OleDbType.VarChar).Value = cart.ItemName;
            cm.Parameters.Add("PURCHASER_DISP", OleDbType.Boolean).Value = cart.PurchaserDisp;
            cm.Parameters.Add("PURCHASER", OleDbType.Boolean).Value = cart.Purchaser;
            cm.Parameters.Add("ADDR_DISP_SEPARATELY", OleDbType.Boolean).Value = cart.AddrDispSeparately;
            cm.Parameters.Add("ADDR_INDISP_SEPARATELY", OleDbType.Boolean).Value = cart.AddrIndispSeparately;
            cm.Parameters.Add("ORDER_DISP", OleDbType.Integer).Value = cart.OrderDisp;
            cm.Parameters.Add("ITEM_EXPLANATION", OleDbType.VarChar).Value = cart.ItemExplanation;
            cm.Parameters.Add("DISP_FORM", OleDbType.Char).Value = cart.DispForm;
            cm.Parameters.Add("CHOICES", OleDbType.VarChar).Value = cart.Choices;
            cm.Parameters.Add("ARBITRARY_FLG", OleDbType.Boolean).Value = cart.ArbitraryFlg;

            // The key parameters follow the SET values in WHERE order: SITE_ID, then ITEM_ID.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cm.Parameters.Add("ITEM_ID", OleDbType.Integer).Value = item_id;

            int row = dac.Update(cm);

            // An item that doesn't exist gives a count of 0 and so false.
            if (row <= 0 || row > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// カーと情報(精算方法情報)を更新します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="cart">カートデータセット</param>
        /// <returns></returns>
        public bool UpdateCartSettleProcedureInfo(
            AdvanceDataAcccessUtil dac, int site_id, int settle_Method_id,
            S0304CartSettleProcedure cart)
        {
            // Has the same shape as UpdateCartOrderInfo, for a settlement method. The key comes
            // from site_id and settle_Method_id, not from the cart object.
            string sql =
@" UPDATE 
 DT_CART_SETTLE_PROCEDURE
 SET 
 SETTLE_METHOD_NAME = ?,
 DISP = ?,
 ORDER_DISP = ?,
 EXPLANATION = ?,
 COMMISSION_SETTING = ?,
 COMMISSION_COND1 = ?,
 COMMISSION_1 = ?,
 COMMISSION_COND2 = ?,
 COMMISSION_2 = ?,
 COMMISSION_COND3 = ?,
 COMMISSION_3 = ?,
 COMMISSION_COND4 = ?,
 COMMISSION_4 = ?,
 COMMISSION_COND5 = ?,
 COMMISSION_5 = ?,
 COMMISSION_COND6 = ?,
 COMMISSION_6 = ?,
 COMMISSION_COND7 = ?,
 COMMISSION_7 = ?,
 ARBITRARY_FLG = ?
 WHERE SITE_ID = ? 
 AND SETTLE_METHOD_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SETTLE_METHOD_NAME", OleDbType.VarChar).Value = cart.SettleMethodName;
            cm.Parameters.Add("DISP", OleDbType.Boolean).Value = cart.Disp;
            cm.Parameters.Add("ORDER_DISP", OleDbType.Integer).Value = cart.OrderDisp;
            cm.Parameters.Add("EXPLANATION", OleDbType.VarChar).Value = cart.Explanation;
            cm.Parameters.Add("COMMISSION_SETTING", OleDbType.Boolean).Value = cart.CommissionSetting;
            // Negative conditions and fees become NULL, as in InsertCartSettleProcedure.
            cm.Parameters.Add("COMMISSION_COND1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond1);
            cm.Parameters.Add("COMMISSION_1", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission1);
            cm.Parameters.Add("COMMISSION_COND2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond2);
            cm.Parameters.Add("COMMISSION_2", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission2);
            cm.Parameters.Add("COMMISSION_COND3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond3);
            cm.Parameters.Add("COMMISSION_3", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission3);
            cm.Parameters.Add("COMMISSION_COND4", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond4);
            cm.Parameters.Add("COMMISSION_4", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission4);
            cm.Parameters.Add("COMMISSION_COND5", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond5);
            cm.Parameters.Add("COMMISSION_5", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission5);
            cm.Parameters.Add("COMMISSION_COND6", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond6);
            cm.Parameters.Add("COMMISSION_6", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission6);
            cm.Parameters.Add("COMMISSION_COND7", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.CommissionCond7);
            cm.Parameters.Add("COMMISSION_7", OleDbType.Decimal).Value = SetMinusValueToDBNull(cart.Commission7);
            cm.Parameters.Add("ARBITRARY_FLG", OleDbType.Boolean).Value = cart.ArbitraryFlg;

            // SITE_ID, then SETTLE_METHOD_ID, matching the two WHERE markers.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cm.Parameters.Add("SETTLE_METHOD_ID", OleDbType.Integer).Value = settle_Method_id;

            int row = dac.Update(cm);

            if (row <= 0 || row > 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// カーと情報(決済代行会社情報)を更新します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="cart">カートデータセット</param>
        /// <returns></returns>
        public bool UpdateCartSettleAgentInfo(
            AdvanceDataAcccessUtil dac, int site_id, int settle_agency_id,
            S0304CartSettleAgent cart)
        {
            // Updates one settlement agency row. Its card brand flags are plain Booleans, and none
            // of its values go through SetMinusValueToDBNull.
            string sql =
@" UPDATE 
 DT_CART_SETTLE_AGENT
 SET 
 SETTLE_AGENCY_NAME = ?,
 DISP = ?,
 ORDER_DISP = ?,
 MEMBER_STORE_IP = ?,
 SETTLEMENT_PAGE_URL = ?,
 EXPLANATION = ?,
 VISA_DISP = ?,
 MASTER_DISP = ?,
 JCB_DISP = ?,
 AMEX_DISP = ?,
 DINERS_DISP = ?
 WHERE SITE_ID = ? 
 AND SETTLE_AGENCY_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SETTLE_AGENCY_NAME", OleDbType.VarChar).Value = cart.SettleAgencyName;
            cm.Parameters.Add("DISP", OleDbType.Boolean).Value = cart.Disp;
            cm.Parameters.Add("ORDER_DISP", OleDbType.Integer).Value = cart.OrderDisp;
            cm.Parameters.Add("MEMBER_STORE_IP", OleDbType.VarChar).Value = cart.MemberStoreIp;
            cm.Parameters.Add("SETTLEMENT_PAGE_URL", OleDbType.VarChar).Value = cart.SettlementPageUrl;
            cm.Parameters.Add("EXPLANATION", OleDbType.VarChar).Value = cart.Explanation;
            cm.Parameters.Add("VISA_DISP", OleDbType.Boolean).Value = cart.VisaDisp;
            cm.Parameters.Add("MASTER_DISP", OleDbType.Boolean).Value = cart.MasterDisp;
            cm.Parameters.Add("JCB_DISP", OleDbType.Boolean).Value = cart.JcbDisp;
            cm.Parameters.Add("AMEX_DISP", OleDbType.Boolean).Value = cart.AmexDisp;
            cm.Parameters.Add("DINERS_DISP", OleDbType.Boolean).Value = cart.DinersDisp;

            // Key parameters come last, in WHERE order.
            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cm.Parameters.Add("SETTLE_AGENCY_ID", OleDbType.Integer).Value = settle_agency_id;

            int row = dac.Update(cm);

            if (row <= 0 || row > 1)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region {購入フォーム情報 削除}

        /// <summary>
        /// カーと情報(購入フォーム情報)を削除します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="item_id">購入フォームID</param>
        /// <returns></returns>
        public bool DeleteCartOrderInfo(
            AdvanceDataAcccessUtil dac, int site_id, int item_id)
        {
            // Removes one purchase form item by site and item ID.
            string sql =
@" DELETE FROM 
 DT_CART_ORDER
 WHERE SITE_ID = ? 
 AND ITEM_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cm.Parameters.Add("ITEM_ID", OleDbType.Integer).Value = item_id;

            // The count from Update is discarded, so the method returns true whether one row or
            // none was deleted. A caller that needs to know the item existed must check before
            // deleting.
            dac.Update(cm);

            return true;
        }

        #endregion

        #region {精算方法情報 削除}

        /// <summary>
        /// カーと情報(精算方法情報)を削除します。
        /// </summary>
        /// <param name="dac">AdvanceDataAcccessUtil</param>
        /// <param name="site_id">サイトID</param>
        /// <param name="settle_Method_id">精算方法ID</param>
        /// <returns></returns>
        public bool DeleteCartSettleProcedureInfo(
            AdvanceDataAcccessUtil dac, int site_id, int settle_Method_id)
        {
            // Removes one settlement method by site and method ID; like DeleteCartOrderInfo, it
            // returns true even when nothing matched.
            string sql =
@" DELETE FROM 
 DT_CART_SETTLE_PROCEDURE
 WHERE SITE_ID = ? 
 AND SETTLE_METHOD_ID = ? ";

            OleDbCommand cm = new OleDbCommand(sql);

            cm.Parameters.Add("SITE_ID", OleDbType.Integer).Value = site_id;
            cm.Parameters.Add("SETTLE_METHOD_ID", OleDbType.Integer).Value = settle_Method_id;

            // The count is ignored here too, so a wrong settle_Method_id still returns true.
            dac.Update(cm);

            return true;
        }

        #endregion


        #region プライベートメソッド
        /// <summary>
        /// 手数料設定時チェックがない場合は値をNULLとする。
        /// </summary>
        private object SetMinusValueToDBNull(Decimal val)
        {
            // Only strictly negative values become NULL: -0.01 gives DBNull.Value, while 0 is kept
            // and stored as 0, so zero cannot be used to clear a column.
            if (val < 0)
            {
                return DBNull.Value;
            }

            // The decimal is returned boxed as object, so both branches can be assigned to a
            // parameter's Value.
            return val;
        }
        #endregion
    }
}
