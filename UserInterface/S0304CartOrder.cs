/*
 * Holds one row of shopping-cart item settings as typed fields, filled from a DataRow. SetData
 * reads a row by the column-name constants, converts each value through AdvanceUtil and stores it
 * in a private field. Each field is exposed through a plain get/set property, and the properties
 * have no side effects. Besides the columns, RowEditMode carries an S0304Logic edit status;
 * SetData resets it on every load, so a caller sets it only after loading a row.
 */
using System;
using System.Data.OleDb;
using System.Data;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 買い物カートのデータ
    /// </summary>
    public class S0304CartOrder
    {
        //--カラム名の定義
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// These names are the keys SetData uses to index the DataRow, so they must match the row's
        /// column names exactly. A DataRow indexer given a name the table lacks throws, and that
        /// aborts SetData partway through, with only the earlier fields assigned.
        /// </summary>
        public const string COLUMN_ITEM_ID = "ITEM_ID";
        public const string COLUMN_ITEM_NAME = "ITEM_NAME";
        public const string COLUMN_PURCHASER_DISP = "PURCHASER_DISP";
        public const string COLUMN_PURCHASER = "PURCHASER";
        public const string COLUMN_ADDR_DISP_SEPARATELY = "ADDR_DISP_SEPARATELY";
        public const string COLUMN_ADDR_INDISP_SEPARATELY = "ADDR_INDISP_SEPARATELY";
        public const string COLUMN_ORDER_DISP = "ORDER_DISP";
        public const string COLUMN_ITEM_EXPLANATION = "ITEM_EXPLANATION";
        public const string COLUMN_DISP_FORM = "DISP_FORM";
        public const string COLUMN_CHOICES = "CHOICES";
        public const string COLUMN_ARBITRARY_FLG = "ARBITRARY_FLG";

        //--カラムの型
        public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
        /// <summary>
        /// TYPE_X pairs with COLUMN_X one-to-one. DISP_FORM is the only fixed-length Char column,
        /// while the other text columns are VarChar. A column changed here should change in both
        /// lists.
        /// </summary>
        public const OleDbType TYPE_ITEM_ID = OleDbType.Integer;
        public const OleDbType TYPE_ITEM_NAME = OleDbType.VarChar;
        public const OleDbType TYPE_PURCHASER_DISP = OleDbType.Boolean;
        public const OleDbType TYPE_PURCHASER = OleDbType.Boolean;
        public const OleDbType TYPE_ADDR_DISP_SEPARATELY = OleDbType.Boolean;
        public const OleDbType TYPE_ADDR_INDISP_SEPARATELY = OleDbType.Boolean;
        public const OleDbType TYPE_ORDER_DISP = OleDbType.Integer;
        public const OleDbType TYPE_ITEM_EXPLANATION = OleDbType.VarChar;
        public const OleDbType TYPE_DISP_FORM = OleDbType.Char;
        public const OleDbType TYPE_CHOICES = OleDbType.VarChar;
        public const OleDbType TYPE_ARBITRARY_FLG = OleDbType.Boolean;

        #region フィールド
        //-- カラム項目
        private int siteId;
        /// <summary>
        /// There is one field per column constant, and all of them are read and written only
        /// through the matching properties below. SetData assigns them directly rather than through
        /// the properties.
        /// </summary>
        private int itemId;
        private string itemName;
        private bool purchaserDisp;
        private bool purchaser;
        private bool addrDispSeparately;
        private bool addrIndispSeparately;
        private int orderDisp;
        private string itemExplanation;
        private string dispForm;
        private string choices;
        private bool arbitraryFlg;
        #endregion

        #region 拡張フィールド
        //-- 拡張フィールド
        private S0304Logic.EDIT_STATUS rowEditMode;
        #endregion

        #region プロパティ
        //--カラムに対応するプロパティ定義

        public int SiteId
        {
            get
            {
                return siteId;
            }
            set
            {
                siteId = value;
            }
        }

        public int ItemId
        {
            get
            {
                return itemId;
            }
            set
            {
                itemId = value;
            }
        }

        public string ItemName
        {
            get
            {
                return itemName;
            }
            set
            {
                itemName = value;
            }
        }

        public bool PurchaserDisp
        {
            get
            {
                return purchaserDisp;
            }
            set
            {
                purchaserDisp = value;
            }
        }

        public bool Purchaser
        {
            get
            {
                return purchaser;
            }
            set
            {
                purchaser = value;
            }
        }

        public bool AddrDispSeparately
        {
            get
            {
                return addrDispSeparately;
            }
            set
            {
                addrDispSeparately = value;
            }
        }

        public bool AddrIndispSeparately
        {
            get
            {
                return addrIndispSeparately;
            }
            set
            {
                addrIndispSeparately = value;
            }
        }

        public int OrderDisp
        {
            get
            {
                return orderDisp;
            }
            set
            {
                orderDisp = value;
            }
        }

        public string ItemExplanation
        {
            get
            {
                return itemExplanation;
            }
            set
            {
                itemExplanation = value;
            }
        }

        public string DispForm
        {
            get
            {
                return dispForm;
            }
            set
            {
                dispForm = value;
            }
        }

        public string Choices
        {
            get
            {
                return choices;
            }
            set
            {
                choices = value;
            }
        }

        public bool ArbitraryFlg
        {
            get
            {
                return arbitraryFlg;
            }
            set
            {
                arbitraryFlg = value;
            }
        }

        //--以下、拡張プロパティ
        public S0304Logic.EDIT_STATUS RowEditMode
        {
            // RowEditMode has no matching column and no entry in the TYPE_ or COLUMN_ lists. It
            // only tracks the row's edit state in memory, alongside the data.
            get
            {
                return rowEditMode;
            }
            set
            {
                rowEditMode = value;
            }
        }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public S0304CartOrder()
        {
        }
        #endregion

        #region データの取得・生成
        /// <summary>
        /// Rowからデータをセットします。
        /// </summary>
        public void SetData(DataRow row)
        {
            // Each value goes through the AdvanceUtil converter for the field's type rather than a
            // direct cast. The row's raw object, which may be DBNull from a database row, is
            // handed to the converter as is.
            itemId = AdvanceUtil.ConvInt(row[COLUMN_ITEM_ID]);
            itemName = AdvanceUtil.ConvString(row[COLUMN_ITEM_NAME]);
            purchaserDisp = AdvanceUtil.ConvBoolean(row[COLUMN_PURCHASER_DISP]);
            purchaser = AdvanceUtil.ConvBoolean(row[COLUMN_PURCHASER]);
            addrDispSeparately = AdvanceUtil.ConvBoolean(row[COLUMN_ADDR_DISP_SEPARATELY]);
            addrIndispSeparately = AdvanceUtil.ConvBoolean(row[COLUMN_ADDR_INDISP_SEPARATELY]);
            // OrderDisp is converted to an int, matching its OleDbType.Integer declaration, like
            // ItemId.
            orderDisp = AdvanceUtil.ConvInt(row[COLUMN_ORDER_DISP]);
            itemExplanation = AdvanceUtil.ConvString(row[COLUMN_ITEM_EXPLANATION]);
            // DispForm comes from a fixed-length Char column but is stored as an ordinary string.
            // Whatever the converter returns, including any padding, is kept as is.
            dispForm = AdvanceUtil.ConvString(row[COLUMN_DISP_FORM]);
            choices = AdvanceUtil.ConvString(row[COLUMN_CHOICES]);
            // Only this column passes an explicit second argument, false, to ConvBoolean. The
            // other four boolean columns use the single-argument form.
            arbitraryFlg = AdvanceUtil.ConvBoolean(row[COLUMN_ARBITRARY_FLG], false);
            // The edit status is reset to NON after the column values are copied, so an object
            // filled from a row starts in the NON state whatever status it had before. Calling
            // SetData again on an edited object discards its previous RowEditMode.
            rowEditMode = S0304Logic.EDIT_STATUS.NON;
        }
        #endregion
    }
}
