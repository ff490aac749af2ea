/*
 * Reads a database file path, a site ID and a search keyword from the command line, prints the
 * delivery types and the items that match the keyword, and then opens the site's first settlement
 * method for editing in a P0304 dialog. DataSource and SiteId must be set first, because every
 * later data call uses them. The loaded record passes through an S0304CartSettleProcedure: its fee
 * tiers go into the dialog through Field. After OK, they come back through Tier, and the record is
 * written and read again. Cancelling ends the run without saving.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;

namespace SHARP.Advance.Win.Example
{
    /// <summary>
    /// 画面ライブラリの使用例です。
    /// 配送種別とキーワードで見つかった商品を表示し、サイトの先頭の決済方法を P0304 で編集して保存します。
    /// 引数：データベースファイル サイトID キーワード
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // コマンドラインのパスは現在のフォルダを基準とする
            AdvanceDataAcccessUtil.DataSource = Path.GetFullPath(args[0]);
            AdvanceProperties.SiteId = int.Parse(args[1]);

            // 配送種別
            foreach (DataRow row in P0004DataAccess.GetDtCarriageType().Tables[0].Rows)
            {
                Console.WriteLine("配送種別 " + row["DELI_TYPE_ID"] + ": " + row["DELI_TYPE_NAME"]);
            }

            // 商品検索（キーワードのAND条件のみ）
            DataTable conditionTable = new DataTable();
            foreach (string column in new string[] { "CONDITION_AND", "CONDITION_OR", "CONDITION_NOT", "ID_FROM", "ID_TO",
                "REGDAY_FROM", "REGDAY_TO", "CATE_FROM", "CATE_TO", "GROUP_FROM", "GROUP_TO", "PRICE_FROM", "PRICE_TO",
                "STOCK", "STOCK_FROM", "STOCK_TO", "SOLD_OUT", "DELI_TYPE", "SPECIAL", "SPECIAL_FROM", "SPECIAL_TO",
                "MAX_FROM", "MAX_TO", "NEW", "SALE_FROM", "SALE_TO", "PUB_FROM", "PUB_TO", "REVIEW", "OPEN" })
            {
                // Each condition column accepts any value and defaults to DBNull. A new row
                // therefore leaves every condition except the keyword unset.
                conditionTable.Columns.Add(column, typeof(object)).DefaultValue = DBNull.Value;
            }
            DataRow condition = conditionTable.NewRow();
            // The keyword is the only condition given a value. The row is passed to the search
            // without being added to conditionTable.
            condition["CONDITION_AND"] = args[2];
            foreach (DataRow row in P0004DataAccess.SearchDtItem(condition, P0004.SERACH_MODE.ITEM_INQUIRY).Tables[0].Rows)
            {
                Console.WriteLine("商品 " + row["CMD_BASIC_ID"] + ": " + row["NAME_ARTICLES"] + " (" + row["CMD_CATEGORY_NAME"] + ")");
            }

            // 先頭の決済方法を編集する
            S0304DataAccess access = new S0304DataAccess();
            S0304CartSettleProcedure method = new S0304CartSettleProcedure();
            // Rows[0] is the first settlement method returned for the site. If the site has none,
            // this indexer throws before any dialog is shown.
            method.SetData(access.SelectCartSettleProcedureInfo(AdvanceProperties.SiteId).Tables[0].Rows[0]);

            P0304 dialog = new P0304();
            dialog.SettleName = method.SettleMethodName;
            dialog.SettleExplanation = method.Explanation;
            dialog.CommissionSetting = method.CommissionSetting;
            // The seven condition tiers and the seven fee tiers keep their order in these arrays.
            // Field turns a stored negative into null, so -1 shows as an empty field and 300 shows
            // as 300.
            dialog.CommissionConditions = new object[] { Field(method.CommissionCond1), Field(method.CommissionCond2), Field(method.CommissionCond3),
                Field(method.CommissionCond4), Field(method.CommissionCond5), Field(method.CommissionCond6), Field(method.CommissionCond7) };
            dialog.Commissions = new object[] { Field(method.Commission1), Field(method.Commission2), Field(method.Commission3),
                Field(method.Commission4), Field(method.Commission5), Field(method.Commission6), Field(method.Commission7) };
            // Any result other than OK, such as closing the window, returns here and leaves the
            // database untouched.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 設定された内容を保存し、読み直して表示する
            method.SettleMethodName = dialog.SettleName;
            method.Explanation = dialog.SettleExplanation;
            method.CommissionSetting = dialog.CommissionSetting;
            // Indices 0 to 6 follow the order in which the arrays were filled before the dialog
            // opened. An empty field (null) is stored as -1.
            method.CommissionCond1 = Tier(dialog.CommissionConditions[0]);
            method.CommissionCond2 = Tier(dialog.CommissionConditions[1]);
            method.CommissionCond3 = Tier(dialog.CommissionConditions[2]);
            method.CommissionCond4 = Tier(dialog.CommissionConditions[3]);
            method.CommissionCond5 = Tier(dialog.CommissionConditions[4]);
            method.CommissionCond6 = Tier(dialog.CommissionConditions[5]);
            method.CommissionCond7 = Tier(dialog.CommissionConditions[6]);
            method.Commission1 = Tier(dialog.Commissions[0]);
            method.Commission2 = Tier(dialog.Commissions[1]);
            method.Commission3 = Tier(dialog.Commissions[2]);
            method.Commission4 = Tier(dialog.Commissions[3]);
            method.Commission5 = Tier(dialog.Commissions[4]);
            method.Commission6 = Tier(dialog.Commissions[5]);
            method.Commission7 = Tier(dialog.Commissions[6]);
            // SettleMethodId comes from the loaded row, so the same record is updated.
            access.UpdateCartSettleProcedureInfo(new AdvanceDataAcccessUtil(), AdvanceProperties.SiteId, method.SettleMethodId, method);

            // The record is read back from the database, so the printout shows what was stored
            // rather than the in-memory object.
            DataRow saved = access.SelectCartSettleProcedureInfo(AdvanceProperties.SiteId).Tables[0].Rows[0];
            foreach (DataColumn column in saved.Table.Columns)
            {
                Console.WriteLine(column.ColumnName + " = " + saved[column]);
            }
        }

        /// <summary>
        /// 手数料の値（未設定は-1）を画面の値（未設定はnull）にします。
        /// </summary>
        private static object Field(decimal tier)
        {
            // Any negative value counts as unset, not only -1. For example, -5 gives null, and 0
            // stays 0.
            return tier < 0 ? null : (object)tier;
        }

        /// <summary>
        /// 画面の値（未設定はnull）を手数料の値（未設定は-1）にします。
        /// </summary>
        private static decimal Tier(object field)
        {
            // The field may hold any convertible number. For example, an int 250 gives 250m and a
            // double 12.5 gives 12.5m.
            return field == null ? -1 : Convert.ToDecimal(field);
        }
    }
}
