/*
 * Finds item records and delivery types for the current site by building parameterized OLE DB
 * queries and running them through AdvanceDataAcccessUtil.Search, which returns a DataSet.
 * GetDtCarriageType runs a fixed query. SearchDtItem reads a condition DataRow and adds a WHERE
 * clause, plus one parameter, for each filled-in criterion. OLE DB binds each "?" by its position,
 * not by the parameter's name. The condition parameters are therefore collected in the same order
 * as their clauses are appended. They are added to the command after the three site parameters,
 * because the site placeholders come first in the SQL.
 */
#region Reference
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections.Generic;

using SHARP.Advance.Win.Common;
#endregion

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// P0004DataAccess で使用するデータベースアクセスメソッド群を定義しているクラスです。
    /// </summary>
    public class P0004DataAccess
    {
        /// <summary>
        /// Returns the delivery type ID and name rows for AdvanceProperties.SiteId, ordered by ID.
        /// The only input is the site ID.
        /// </summary>
        public static DataSet GetDtCarriageType()
        {
            string strQuery = @"SELECT    DELI_TYPE_ID, DELI_TYPE_NAME 
                                FROM     DT_CARRIAGE_TYPE 
                                WHERE    SITE_ID = ? 
                                ORDER BY DELI_TYPE_ID";

            AdvanceDataAcccessUtil dataBaseAccess = new AdvanceDataAcccessUtil();
            OleDbCommand command = new OleDbCommand(strQuery);
            // The name "SITE_ID" is only a label. The value binds to the single "?" by position.
            command.Parameters.Add(new OleDbParameter("SITE_ID", AdvanceProperties.SiteId));

            return dataBaseAccess.Search(command);
        }

        public static DataSet SearchDtItem(DataRow drCondition, P0004.SERACH_MODE searchMode)
        {
            // AND条件取得
            string[] strAndConditionArray = Convert.ToString(drCondition["CONDITION_AND"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            // OR条件取得
            string[] strOrConditionArray = Convert.ToString(drCondition["CONDITION_OR"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            // NOT条件取得
            string[] strNotConditionArray = Convert.ToString(drCondition["CONDITION_NOT"]).Replace("　", " ").Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            
            // SQLの生成
            StringBuilder stbQuery = new StringBuilder();

            // 条件パラメータ（SQL内の出現順）
            List<OleDbParameter> conditionParameters = new List<OleDbParameter>();
            
            // SELECT条件
            stbQuery.Append("SELECT");

            // The selected column list depends on searchMode. Callers that read result columns by
            // position rely on the order shown here.
            switch(searchMode)
            {
                // ITEM_EDIT returns seven columns. Two constant zeros come first, so CMD_BASIC_ID
                // is at ordinal 2 and CMD_INSERT_DAY is last.
                case P0004.SERACH_MODE.ITEM_EDIT:
                    stbQuery.Append(" 0,");
                    stbQuery.Append(" 0,");
                    stbQuery.Append(" CMD_BASIC_ID,");
                    stbQuery.Append(" NAME_ARTICLES,");
                    stbQuery.Append(" CMD_CATEGORY_NAME,");
                    stbQuery.Append(" PRODUCT_GRP_NAME,");
                    stbQuery.Append(" CMD_INSERT_DAY");
                    break;

                // These three modes share one nine-column list, which adds the explanation,
                // finding and two image URI columns to the edit fields.
                case P0004.SERACH_MODE.ITEM_INQUIRY:
                case P0004.SERACH_MODE.ITEM_SALE:
                case P0004.SERACH_MODE.ITEM_PICKUP:
                    stbQuery.Append(" CMD_BASIC_ID,");
                    stbQuery.Append(" NAME_ARTICLES,");
                    stbQuery.Append(" CMD_CATEGORY_NAME,");
                    stbQuery.Append(" PRODUCT_GRP_NAME,");
                    stbQuery.Append(" EXPLANATION,");
                    stbQuery.Append(" CMD_FINDING,");
                    stbQuery.Append(" CMD_INSERT_DAY,");
                    stbQuery.Append(" CMD_IMAGE_URI_MAIN,");
                    stbQuery.Append(" CMD_IMAGE_URI_NAIL");
                    break;
            }

            // The two inner joins are nested in parentheses, the form Access SQL expects for more
            // than one join. An item whose group or category row does not match is left out of the
            // results.
            stbQuery.Append(" FROM (DT_ITEM INNER JOIN DT_ITEM_GROUP    ON DT_ITEM.PRODUCT_GRP_ID  = DT_ITEM_GROUP.PRODUCT_GRP_ID)");
            stbQuery.Append("               INNER JOIN DT_ITEM_CATEGORY ON DT_ITEM.CMD_CATEGORY_ID = DT_ITEM_CATEGORY.CMD_CATEGORY_ID");

            // WHERE条件
            stbQuery.Append(" WHERE DT_ITEM.SITE_ID = ?");
            // The same site filter is applied to each of the three joined tables. These three
            // placeholders come first in the SQL and match SITE_ID1 to SITE_ID3, which are added
            // before the condition parameters.
            stbQuery.Append(" AND   DT_ITEM_GROUP.SITE_ID = ?");
            stbQuery.Append(" AND   DT_ITEM_CATEGORY.SITE_ID = ?");
            
            // キーワードのAND条件
            for (int i = 0; i < strAndConditionArray.Length; i++)
            {
                // A leading " AND" joins the first keyword term to the site filters. Later terms
                // are joined by the " AND" added after each term except the last.
                if (i == 0)
                {
                    stbQuery.Append(" AND");
                }
                // INSTR returns the 1-based position of the term within CMD_KEYWORD, or 0 when it
                // is absent. "> 0" therefore means the keyword text contains the term. With ["a",
                // "b"] this loop appends " AND INSTR(CMD_KEYWORD, ?) > 0 AND INSTR(CMD_KEYWORD, ?)
                // > 0".
                stbQuery.Append(" INSTR(CMD_KEYWORD, ?) > 0");
                conditionParameters.Add(new OleDbParameter("CONDITION_AND", strAndConditionArray[i]));
                if (i != strAndConditionArray.Length - 1)
                {
                    stbQuery.Append(" AND");
                }
            }

            // キーワードのOR条件
            for (int i = 0; i < strOrConditionArray.Length; i++)
            {
                if (i == 0)
                {
                    // The OR terms are wrapped in parentheses so that their ORs stay inside one
                    // group and do not loosen the AND chain around them. With ["a", "b"] the loop
                    // gives " AND ( INSTR(CMD_KEYWORD, ?) > 0 OR INSTR(CMD_KEYWORD, ?) > 0)".
                    stbQuery.Append(" AND (");
                }
                stbQuery.Append(" INSTR(CMD_KEYWORD, ?) > 0");
                conditionParameters.Add(new OleDbParameter("CONDITION_OR", strOrConditionArray[i]));
                if (i != strOrConditionArray.Length - 1)
                {
                    stbQuery.Append(" OR");
                }
                else if (i == strOrConditionArray.Length - 1)
                {
                    // The parenthesis closes only after the last term. A single term yields " AND
                    // ( INSTR(CMD_KEYWORD, ?) > 0)".
                    stbQuery.Append(")");
                }
            }

            // キーワードのNOT条件
            for (int i = 0; i < strNotConditionArray.Length; i++)
            {
                if (i == 0)
                {
                    stbQuery.Append(" AND");
                }
                // "= 0" keeps only rows whose keyword text contains none of the NOT terms. Each
                // term adds its own clause, joined by AND.
                stbQuery.Append(" INSTR(CMD_KEYWORD, ?) = 0");
                conditionParameters.Add(new OleDbParameter("CONDITION_NOT", strNotConditionArray[i]));
                if (i != strNotConditionArray.Length - 1)
                {
                    stbQuery.Append(" AND");
                }
            }

            // ID
            if (drCondition["ID_FROM"] != DBNull.Value && drCondition["ID_TO"] != DBNull.Value)
            {
                // Every range criterion below follows this pattern. With both bounds set, BETWEEN
                // matches inclusively at both ends. With only FROM set it uses ">=", with only TO
                // set "<=", and with neither no clause is added. CLNG converts CMD_BASIC_ID to a
                // Long, so the range compares numbers.
                stbQuery.Append(" AND CLNG(CMD_BASIC_ID) BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("ID_FROM", drCondition["ID_FROM"]));
                conditionParameters.Add(new OleDbParameter("ID_TO", drCondition["ID_TO"]));
            }
            else if (drCondition["ID_FROM"] != DBNull.Value && drCondition["ID_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND CLNG(CMD_BASIC_ID) >= ?");
                conditionParameters.Add(new OleDbParameter("ID_FROM", drCondition["ID_FROM"]));
            }
            else if (drCondition["ID_FROM"] == DBNull.Value && drCondition["ID_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND CLNG(CMD_BASIC_ID) <= ?");
                conditionParameters.Add(new OleDbParameter("ID_TO", drCondition["ID_TO"]));
            }

            // 登録日時
            if (drCondition["REGDAY_FROM"] != DBNull.Value && drCondition["REGDAY_TO"] != DBNull.Value)
            {
                // The dates are passed as strings and converted on the database side by CDATE.
                // BETWEEN includes both ends. A TO string without a time part converts to the
                // start of that day.
                stbQuery.Append(" AND CMD_INSERT_DAY BETWEEN CDATE(?) AND CDATE(?)");
                conditionParameters.Add(new OleDbParameter("REGDAY_FROM", Convert.ToString(drCondition["REGDAY_FROM"])));
                conditionParameters.Add(new OleDbParameter("REGDAY_TO", Convert.ToString(drCondition["REGDAY_TO"])));
            }
            else if (drCondition["REGDAY_FROM"] != DBNull.Value && drCondition["REGDAY_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND CMD_INSERT_DAY >= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("REGDAY_FROM", Convert.ToString(drCondition["REGDAY_FROM"])));
            }
            else if (drCondition["REGDAY_FROM"] == DBNull.Value && drCondition["REGDAY_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND CMD_INSERT_DAY <= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("REGDAY_TO", Convert.ToString(drCondition["REGDAY_TO"])));
            }

            // カテゴリ
            if (drCondition["CATE_FROM"] != DBNull.Value && drCondition["CATE_TO"] != DBNull.Value)
            {
                // DT_ITEM_CATEGORY also has a CMD_CATEGORY_ID column, so the column is qualified
                // with DT_ITEM to keep the reference unambiguous after the join.
                stbQuery.Append(" AND DT_ITEM.CMD_CATEGORY_ID BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("CATE_FROM", drCondition["CATE_FROM"]));
                conditionParameters.Add(new OleDbParameter("CATE_TO", drCondition["CATE_TO"]));
            }
            else if (drCondition["CATE_FROM"] != DBNull.Value && drCondition["CATE_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND DT_ITEM.CMD_CATEGORY_ID >= ?");
                conditionParameters.Add(new OleDbParameter("CATE_FROM", drCondition["CATE_FROM"]));
            }
            else if (drCondition["CATE_FROM"] == DBNull.Value && drCondition["CATE_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND DT_ITEM.CMD_CATEGORY_ID <= ?");
                conditionParameters.Add(new OleDbParameter("CATE_TO", drCondition["CATE_TO"]));
            }

            // グループ
            if (drCondition["GROUP_FROM"] != DBNull.Value && drCondition["GROUP_TO"] != DBNull.Value)
            {
                // Qualified with DT_ITEM for the same reason: DT_ITEM_GROUP also carries
                // PRODUCT_GRP_ID.
                stbQuery.Append(" AND DT_ITEM.PRODUCT_GRP_ID BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("GROUP_FROM", drCondition["GROUP_FROM"]));
                conditionParameters.Add(new OleDbParameter("GROUP_TO", drCondition["GROUP_TO"]));
            }
            else if (drCondition["GROUP_FROM"] != DBNull.Value && drCondition["GROUP_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND DT_ITEM.PRODUCT_GRP_ID >= ?");
                conditionParameters.Add(new OleDbParameter("GROUP_FROM", drCondition["GROUP_FROM"]));
            }
            else if (drCondition["GROUP_FROM"] == DBNull.Value && drCondition["GROUP_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND DT_ITEM.PRODUCT_GRP_ID <= ?");
                conditionParameters.Add(new OleDbParameter("GROUP_TO", drCondition["GROUP_TO"]));
            }

            // 価格
            if (drCondition["PRICE_FROM"] != DBNull.Value && drCondition["PRICE_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND PRICE BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("PRICE_FROM", drCondition["PRICE_FROM"]));
                conditionParameters.Add(new OleDbParameter("PRICE_TO", drCondition["PRICE_TO"]));
            }
            else if (drCondition["PRICE_FROM"] != DBNull.Value && drCondition["PRICE_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND PRICE >= ?");
                conditionParameters.Add(new OleDbParameter("PRICE_FROM", drCondition["PRICE_FROM"]));
            }
            else if (drCondition["PRICE_FROM"] == DBNull.Value && drCondition["PRICE_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND PRICE <= ?");
                conditionParameters.Add(new OleDbParameter("PRICE_TO", drCondition["PRICE_TO"]));
            }

            // 在庫管理
            if (drCondition["STOCK"] != DBNull.Value)
            {
                // A single-value criterion. The stored flag must equal the condition value
                // exactly, and DBNull means the criterion is not applied.
                stbQuery.Append(" AND STOCK_SETTING_FLG = ?");
                conditionParameters.Add(new OleDbParameter("STOCK", drCondition["STOCK"]));
            }

            // ID在庫数
            if (drCondition["STOCK_FROM"] != DBNull.Value && drCondition["STOCK_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND STOCK_TOTAL BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("STOCK_FROM", drCondition["STOCK_FROM"]));
                conditionParameters.Add(new OleDbParameter("STOCK_TO", drCondition["STOCK_TO"]));
            }
            else if (drCondition["STOCK_FROM"] != DBNull.Value && drCondition["STOCK_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND STOCK_TOTAL >= ?");
                conditionParameters.Add(new OleDbParameter("STOCK_FROM", drCondition["STOCK_FROM"]));
            }
            else if (drCondition["STOCK_FROM"] == DBNull.Value && drCondition["STOCK_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND STOCK_TOTAL <= ?");
                conditionParameters.Add(new OleDbParameter("STOCK_TO", drCondition["STOCK_TO"]));
            }

            // 欠品あり
            if (drCondition["SOLD_OUT"] != DBNull.Value)
            {
                stbQuery.Append(" AND PROCESS_OUT_STOCK = ?");
                conditionParameters.Add(new OleDbParameter("SOLD_OUT", drCondition["SOLD_OUT"]));
            }

            // 配達指定
            if (drCondition["DELI_TYPE"] != DBNull.Value)
            {
                stbQuery.Append(" AND DELI_TYPE_ID = ?");
                conditionParameters.Add(new OleDbParameter("DELI_TYPE", drCondition["DELI_TYPE"]));
            }

            // 特別料金
            if (drCondition["SPECIAL"] != DBNull.Value)
            {
                stbQuery.Append(" AND SP_PRICE_FLAG = ?");
                conditionParameters.Add(new OleDbParameter("SPECIAL", drCondition["SPECIAL"]));
            }

            // 特別料金額
            if (drCondition["SPECIAL_FROM"] != DBNull.Value && drCondition["SPECIAL_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND MONEY_SP_PRICE BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("SPECIAL_FROM", drCondition["SPECIAL_FROM"]));
                conditionParameters.Add(new OleDbParameter("SPECIAL_TO", drCondition["SPECIAL_TO"]));
            }
            else if (drCondition["SPECIAL_FROM"] != DBNull.Value && drCondition["SPECIAL_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND MONEY_SP_PRICE >= ?");
                conditionParameters.Add(new OleDbParameter("SPECIAL_FROM", drCondition["SPECIAL_FROM"]));
            }
            else if (drCondition["SPECIAL_FROM"] == DBNull.Value && drCondition["SPECIAL_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND MONEY_SP_PRICE <= ?");
                conditionParameters.Add(new OleDbParameter("SPECIAL_TO", drCondition["SPECIAL_TO"]));
            }

            // 注文上限数
            if (drCondition["MAX_FROM"] != DBNull.Value && drCondition["MAX_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND MAX_ORDER_RECEIPTS BETWEEN ? AND ?");
                conditionParameters.Add(new OleDbParameter("MAX_FROM", drCondition["MAX_FROM"]));
                conditionParameters.Add(new OleDbParameter("MAX_TO", drCondition["MAX_TO"]));
            }
            else if (drCondition["MAX_FROM"] != DBNull.Value && drCondition["MAX_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND MAX_ORDER_RECEIPTS >= ?");
                conditionParameters.Add(new OleDbParameter("MAX_FROM", drCondition["MAX_FROM"]));
            }
            else if (drCondition["MAX_FROM"] == DBNull.Value && drCondition["MAX_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND MAX_ORDER_RECEIPTS <= ?");
                conditionParameters.Add(new OleDbParameter("MAX_TO", drCondition["MAX_TO"]));
            }

            // 新入荷フラグ
            if (drCondition["NEW"] != DBNull.Value)
            {
                stbQuery.Append(" AND NEW_ARRIVED_FLG = ?");
                conditionParameters.Add(new OleDbParameter("NEW", drCondition["NEW"]));
            }

            // 販売期間
            if (drCondition["SALE_FROM"] != DBNull.Value && drCondition["SALE_TO"] != DBNull.Value)
            {
                // SALE_FROM bounds the sale start and SALE_TO bounds the sale end. An item
                // therefore matches only when its whole sale period lies inside the range. For a
                // range of 1 to 31, a sale running from the 5th to the 10th matches, while one
                // from the 25th to the 2nd of the next month does not.
                stbQuery.Append(" AND SALES_BEGINNING >= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("SALE_FROM", Convert.ToString(drCondition["SALE_FROM"])));
                stbQuery.Append(" AND SALES_TERM <= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("SALE_TO", Convert.ToString(drCondition["SALE_TO"])));
            }
            else if (drCondition["SALE_FROM"] != DBNull.Value && drCondition["SALE_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND SALES_BEGINNING >= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("SALE_FROM", Convert.ToString(drCondition["SALE_FROM"])));
            }
            else if (drCondition["SALE_FROM"] == DBNull.Value && drCondition["SALE_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND SALES_TERM <= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("SALE_TO", Convert.ToString(drCondition["SALE_TO"])));
            }

            // 公開期間
            if (drCondition["PUB_FROM"] != DBNull.Value && drCondition["PUB_TO"] != DBNull.Value)
            {
                // The publishing period works the same way. The item's start and end must both
                // fall inside the requested range, not merely overlap it.
                stbQuery.Append(" AND PUBLISHING_BEGINNING >= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("PUB_FROM", Convert.ToString(drCondition["PUB_FROM"])));
                stbQuery.Append(" AND PUBLISHING_END <= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("PUB_TO", Convert.ToString(drCondition["PUB_TO"])));
            }
            else if (drCondition["PUB_FROM"] != DBNull.Value && drCondition["PUB_TO"] == DBNull.Value)
            {
                stbQuery.Append(" AND PUBLISHING_BEGINNING >= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("PUB_FROM", Convert.ToString(drCondition["PUB_FROM"])));
            }
            else if (drCondition["PUB_FROM"] == DBNull.Value && drCondition["PUB_TO"] != DBNull.Value)
            {
                stbQuery.Append(" AND PUBLISHING_END <= CDATE(?)");
                conditionParameters.Add(new OleDbParameter("PUB_TO", Convert.ToString(drCondition["PUB_TO"])));
            }

            // 商品レビュー
            if (drCondition["REVIEW"] != DBNull.Value)
            {
                // REVIEW_DISP, like the other flags, is compared with "=", using the value exactly
                // as stored in the condition row.
                stbQuery.Append(" AND REVIEW_DISP = ?");
                conditionParameters.Add(new OleDbParameter("REVIEW", drCondition["REVIEW"]));
            }

            // カタログに公開
            if (drCondition["OPEN"] != DBNull.Value)
            {
                stbQuery.Append(" AND OPENING_TO_PUBLIC = ?");
                conditionParameters.Add(new OleDbParameter("OPEN", drCondition["OPEN"]));
            }

            // ORDER BY
            stbQuery.Append(" ORDER BY CMD_BASIC_ID");

            // Parameter order is fixed here. The three site IDs match the three site placeholders,
            // and conditionParameters follows the order of the remaining "?" marks. Adding a
            // clause without adding its parameter at the same point shifts every later binding.
            AdvanceDataAcccessUtil dataBaseAccess = new AdvanceDataAcccessUtil();
            OleDbCommand command = new OleDbCommand(stbQuery.ToString());
            command.Parameters.Add(new OleDbParameter("SITE_ID1", AdvanceProperties.SiteId));
            command.Parameters.Add(new OleDbParameter("SITE_ID2", AdvanceProperties.SiteId));
            // The three site parameters have distinct names but the same value. Position alone
            // decides which "?" each one fills.
            command.Parameters.Add(new OleDbParameter("SITE_ID3", AdvanceProperties.SiteId));
            command.Parameters.AddRange(conditionParameters.ToArray());

            // The result holds the columns chosen by searchMode, sorted by CMD_BASIC_ID, for the
            // rows that pass every clause that was added.
            return dataBaseAccess.Search(command);
        }
    }
}
