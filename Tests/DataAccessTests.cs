/*
 * Integration tests for the item search and the cart-settings data access, each run against a
 * fresh TestDatabase. xUnit creates a new instance of the class for each test, so the constructor
 * and Dispose wrap every test. The database is created and the current site is set to 1. The test
 * inserts rows with db.Execute, calls the data-access classes and checks the rows returned or the
 * values stored, and the database is disposed afterwards.
 */
using System;
using System.Data;
using System.Linq;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The product search and the cart settings, through AdvanceDataAcccessUtil on a database made
    /// from schema.sql.
    /// </summary>
    public class DataAccessTests : IDisposable
    {
        /// <summary>
        /// Created by the field initializer for each test instance, so no rows carry over from one
        /// test to the next.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();

        public DataAccessTests()
        {
            // Needed because the search and delivery-type tests expect only site 1 rows; data for
            // site 2 is added to prove that filter.
            AdvanceProperties.SiteId = 1;
        }

        public void Dispose()
        {
            db.Dispose();
        }

        #region product search
        private void AddItems()
        {
            // Each site gets group 1 and category 1, so category and group names can be resolved
            // for the items of both sites.
            foreach (int site in new[] { 1, 2 })
            {
                db.Execute("INSERT INTO DT_ITEM_GROUP VALUES (?, 1, 'グループ')", site);
                db.Execute("INSERT INTO DT_ITEM_CATEGORY VALUES (?, 1, 'カテゴリ')", site);
            }
            string sql = "INSERT INTO DT_ITEM (SITE_ID, CMD_BASIC_ID, NAME_ARTICLES, PRODUCT_GRP_ID, CMD_CATEGORY_ID, EXPLANATION, "
                + "CMD_KEYWORD, CMD_INSERT_DAY, NEW_ARRIVED_FLG, CMD_IMAGE_URI_NAIL) VALUES (?, ?, ?, 1, 1, '', ?, ?, ?, 'nail.png')";
            // Three site-1 items with IDs "9", "10" and "100", plus one site-2 item whose keywords
            // and date also match site-1 conditions. ID 11 appearing in any result means the site
            // filter failed.
            db.Execute(sql, 1, "9", "赤い靴", "赤 靴 セール", "2026-01-09 12:00:00", 1);
            db.Execute(sql, 1, "10", "青い靴", "青 靴", "2026-01-10 12:00:00", 0);
            db.Execute(sql, 1, "100", "赤い帽子", "赤 帽子", "2026-02-01 12:00:00", 1);
            db.Execute(sql, 2, "11", "他サイトの靴", "赤 靴", "2026-01-09 12:00:00", 1);
        }

        /// <summary>A search condition row with every column that SearchDtItem reads, all DBNull.</summary>
        private static DataRow Condition()
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "CONDITION_AND", "CONDITION_OR", "CONDITION_NOT", "ID_FROM", "ID_TO",
                "REGDAY_FROM", "REGDAY_TO", "CATE_FROM", "CATE_TO", "GROUP_FROM", "GROUP_TO", "PRICE_FROM", "PRICE_TO",
                "STOCK", "STOCK_FROM", "STOCK_TO", "SOLD_OUT", "DELI_TYPE", "SPECIAL", "SPECIAL_FROM", "SPECIAL_TO",
                "MAX_FROM", "MAX_TO", "NEW", "SALE_FROM", "SALE_TO", "PUB_FROM", "PUB_TO", "REVIEW", "OPEN" })
            {
                table.Columns.Add(column, typeof(object));
            }
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns)
            {
                // DBNull in every column means no condition, so each test sets only the columns it
                // checks.
                row[column] = DBNull.Value;
            }
            return row;
        }

        [Theory]
        [InlineData("CONDITION_AND", "赤　靴", null, null, "9")]
        [InlineData("CONDITION_OR", "帽子 青", null, null, "10,100")]
        [InlineData("CONDITION_NOT", " 靴 ", null, null, "100")]
        [InlineData("ID_FROM", 9, "ID_TO", 10, "10,9")]
        [InlineData("ID_FROM", 10, null, null, "10,100")]
        [InlineData("REGDAY_FROM", "2026/01/01", "REGDAY_TO", "2026/01/31", "10,9")]
        [InlineData(null, null, "REGDAY_TO", "2026/01/09 23:59:59", "9")]
        [InlineData("NEW", true, null, null, "100,9")]
        public void SearchFindsTheSitesItemsThatMeetTheCondition(string column1, object value1, string column2, object value2, string expected)
        {
            AddItems();
            DataRow condition = Condition();
            if (column1 != null)
            {
                condition[column1] = value1;
            }
            if (column2 != null)
            {
                condition[column2] = value2;
            }

            DataTable found = P0004DataAccess.SearchDtItem(condition, P0004.SERACH_MODE.ITEM_INQUIRY).Tables[0];

            Assert.Equal(expected, string.Join(",", found.Rows.Cast<DataRow>().Select(r => r["CMD_BASIC_ID"])));
        }

        [Fact]
        public void EachSearchModeReturnsItsColumns()
        {
            AddItems();
            DataRow condition = Condition();
            // Only item 100 has 帽子 in its keywords, so each mode returns exactly one row to
            // compare column by column.
            condition["CONDITION_AND"] = "帽子";

            DataRow edit = P0004DataAccess.SearchDtItem(condition, P0004.SERACH_MODE.ITEM_EDIT).Tables[0].Rows[0];
            DataRow pickup = P0004DataAccess.SearchDtItem(condition, P0004.SERACH_MODE.ITEM_PICKUP).Tables[0].Rows[0];

            // Edit mode must return these seven values in this order, with category and group
            // names in place of their IDs and the registration time as a DateTime. Pickup mode
            // must return nine columns, including the thumbnail.
            Assert.Equal(new object[] { 0L, 0L, "100", "赤い帽子", "カテゴリ", "グループ", new DateTime(2026, 2, 1, 12, 0, 0) }, edit.ItemArray);
            Assert.Equal(9, pickup.ItemArray.Length);
            Assert.Equal("nail.png", pickup["CMD_IMAGE_URI_NAIL"]);
        }

        [Fact]
        public void DeliveryTypesAreTheCurrentSitesInIdOrder()
        {
            // Rows are inserted out of ID order and include another site, so the assert checks
            // both the ordering by ID and the site filter.
            db.Execute("INSERT INTO DT_CARRIAGE_TYPE VALUES (1, 2, 'クール便'), (1, 1, '通常便'), (2, 3, '他サイト')");

            DataTable types = P0004DataAccess.GetDtCarriageType().Tables[0];

            Assert.Equal(new[] { "通常便", "クール便" }, types.Rows.Cast<DataRow>().Select(r => (string)r["DELI_TYPE_NAME"]));
        }
        #endregion

        #region cart settings
        [Fact]
        public void CartSettingsAreReadIntoTheirRowClasses()
        {
            // The stored values exercise the conversions. -1 in REPORTS_DISP, ARBITRARY_FLG and
            // DISP reads as true, while 0 and NULL read as false. A NULL rate or commission tier
            // reads as -1m. The two order items have ORDER_DISP 2 and 1, so reading them back as
            // 年齢 then 性別 shows the ordering by ORDER_DISP.
            db.Execute("INSERT INTO DT_CART (SITE_ID, REPORTS_DISP, REPORT_COMMENT, DISCOUNT_SETTING_COND1, DISCOUNT_SETTING_RATE1, "
                + "NEW_ARRIVED_ICON_DISP) VALUES (1, -1, '明細', 5000, NULL, 2)");
            db.Execute("INSERT INTO DT_CART_ORDER (SITE_ID, ITEM_ID, ITEM_NAME, PURCHASER_DISP, ORDER_DISP, DISP_FORM, ARBITRARY_FLG) "
                + "VALUES (1, 2, '性別', 1, 2, '1', NULL), (1, 1, '年齢', 0, 1, '2', -1)");
            db.Execute("INSERT INTO DT_CART_SETTLE_PROCEDURE (SITE_ID, SETTLE_METHOD_ID, SETTLE_METHOD_NAME, DISP, ORDER_DISP, "
                + "COMMISSION_SETTING, COMMISSION_COND1, COMMISSION_1, COMMISSION_COND2) VALUES (1, 1, '代金引換', -1, 1, 0, 10000, 300, NULL)");
            db.Execute("INSERT INTO DT_CART_SETTLE_AGENT (SITE_ID, SETTLE_AGENCY_ID, SETTLE_AGENCY_NAME, ORDER_DISP) VALUES (1, 1, '代行', 1)");
            S0304DataAccess access = new S0304DataAccess();

            S0304Cart cart = new S0304Cart();
            cart.SetData(access.SelectCartInfo(1).Tables[0].Rows[0]);
            S0304CartOrder[] orders = access.SelectCartOrderInfo(1).Tables[0].Rows.Cast<DataRow>()
                .Select(r => { S0304CartOrder order = new S0304CartOrder(); order.SetData(r); return order; }).ToArray();
            S0304CartSettleProcedure method = new S0304CartSettleProcedure();
            method.SetData(access.SelectCartSettleProcedureInfo(1).Tables[0].Rows[0]);

            Assert.True(cart.ReportsDisp);
            Assert.Equal("明細", cart.ReportComment);
            Assert.Equal(5000m, cart.DiscountSettingCond1);
            Assert.Equal(-1m, cart.DiscountSettingRate1);
            Assert.Equal(2, cart.NewArrivedIconDisp);
            Assert.Equal(new[] { "年齢", "性別" }, orders.Select(o => o.ItemName));
            Assert.True(orders[0].ArbitraryFlg);
            Assert.False(orders[1].ArbitraryFlg);
            Assert.True(orders[1].PurchaserDisp);
            // Reading a row leaves its edit state at NON.
            Assert.Equal(S0304Logic.EDIT_STATUS.NON, orders[0].RowEditMode);
            Assert.True(method.Disp);
            Assert.False(method.CommissionSetting);
            Assert.Equal(10000m, method.CommissionCond1);
            Assert.Equal(300m, method.Commission1);
            Assert.Equal(-1m, method.CommissionCond2);
            Assert.Equal("代行", access.SelectCartSettleAgentInfo(1).Tables[0].Rows[0]["SETTLE_AGENCY_NAME"]);
        }

        [Fact]
        public void OrderFormItemsAreAddedUpdatedAndDeletedWithTheNextId()
        {
            S0304DataAccess access = new S0304DataAccess();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            // With no rows, the maximum item ID comes back as DBNull through GetScalar. After one
            // insert it is 1L, because SQLite returns integers as Int64.
            Assert.Equal(DBNull.Value, access.SelectCartOrderMaxItemId(1));

            S0304CartOrder order = new S0304CartOrder();
            order.SiteId = 1;
            order.ItemId = 1;
            order.ItemName = "性別";
            order.ArbitraryFlg = true;
            Assert.True(access.InsertCartOrder(dac, order));
            Assert.Equal(1L, access.SelectCartOrderMaxItemId(1));

            order.ItemName = "年齢";
            Assert.True(access.UpdateCartOrderInfo(dac, 1, 1, order));
            // Updates report success as a bool. Updating item 2, which does not exist, gives false
            // rather than throwing.
            Assert.False(access.UpdateCartOrderInfo(dac, 1, 2, order));
            S0304CartOrder read = new S0304CartOrder();
            read.SetData(access.SelectCartOrderInfo(1).Tables[0].Rows[0]);
            Assert.Equal("年齢", read.ItemName);
            // ArbitraryFlg true survives the round trip through the database.
            Assert.True(read.ArbitraryFlg);

            Assert.True(access.DeleteCartOrderInfo(dac, 1, 1));
            Assert.Empty(access.SelectCartOrderInfo(1).Tables[0].Rows);
        }

        [Fact]
        public void PaymentMethodsStoreANegativeTierAsNull()
        {
            S0304DataAccess access = new S0304DataAccess();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            Assert.Equal(DBNull.Value, access.SelectCartSettleProcedureMaxMethodId(1));

            S0304CartSettleProcedure method = new S0304CartSettleProcedure();
            method.SiteId = 1;
            method.SettleMethodId = 1;
            method.SettleMethodName = "代金引換";
            method.CommissionCond1 = 10000;
            method.Commission1 = 0;
            // A -1 tier is written as NULL, while 0 in Commission1 is stored as 0; the count query
            // checks both in one statement.
            method.CommissionCond2 = -1;
            Assert.True(access.InsertCartSettleProcedure(dac, method));
            Assert.Equal(1L, db.Scalar("SELECT COUNT(*) FROM DT_CART_SETTLE_PROCEDURE WHERE COMMISSION_1 = 0 AND COMMISSION_COND2 IS NULL"));

            method.CommissionCond2 = 20000;
            method.Commission2 = 500;
            Assert.True(access.UpdateCartSettleProcedureInfo(dac, 1, 1, method));
            Assert.False(access.UpdateCartSettleProcedureInfo(dac, 1, 2, method));
            S0304CartSettleProcedure read = new S0304CartSettleProcedure();
            read.SetData(access.SelectCartSettleProcedureInfo(1).Tables[0].Rows[0]);
            Assert.Equal(20000m, read.CommissionCond2);
            Assert.Equal(0m, read.Commission1);

            Assert.True(access.DeleteCartSettleProcedureInfo(dac, 1, 1));
            // After the delete, the maximum method ID is back to the empty-table value.
            Assert.Equal(DBNull.Value, access.SelectCartSettleProcedureMaxMethodId(1));
        }

        [Fact]
        public void CartAndAgentSettingsAreUpdatedOnlyWhereTheirRowExists()
        {
            // Only one cart row and one agent row exist, so updating site 2 or agency 2 matches
            // nothing and returns false.
            db.Execute("INSERT INTO DT_CART (SITE_ID) VALUES (1)");
            db.Execute("INSERT INTO DT_CART_SETTLE_AGENT (SITE_ID, SETTLE_AGENCY_ID) VALUES (1, 1)");
            S0304DataAccess access = new S0304DataAccess();
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();

            S0304Cart cart = new S0304Cart();
            cart.TagThanks = "ありがとうございました";
            cart.DiscountSettingCond1 = -1;
            S0304CartSettleAgent agent = new S0304CartSettleAgent();
            agent.SettleAgencyName = "代行";
            agent.JcbDisp = true;

            Assert.True(access.UpdateCartInfo(dac, 1, cart));
            Assert.False(access.UpdateCartInfo(dac, 2, cart));
            Assert.True(access.UpdateCartSettleAgentInfo(dac, 1, 1, agent));
            Assert.False(access.UpdateCartSettleAgentInfo(dac, 1, 2, agent));

            // DiscountSettingCond1 of -1 is stored as NULL, and JcbDisp true is stored as the
            // integer 1, which reads back as 1L.
            Assert.Equal("ありがとうございました", db.Scalar("SELECT TAG_THANKS FROM DT_CART WHERE DISCOUNT_SETTING_COND1 IS NULL"));
            Assert.Equal(1L, db.Scalar("SELECT JCB_DISP FROM DT_CART_SETTLE_AGENT WHERE SETTLE_AGENCY_NAME = '代行'"));
        }
        #endregion
    }
}
