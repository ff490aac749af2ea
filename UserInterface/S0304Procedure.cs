/*
 * Holds one settlement-method row and one cart-settings row as plain objects for the cart setup
 * screen, and fills each from a database result row. Each class pairs a set of column-name
 * constants with matching OleDbType constants that share the same suffix. It keeps private fields
 * behind pass-through properties. SetData copies a DataRow into those fields through AdvanceUtil
 * conversions. The expected order is to construct, call SetData, then read or change properties.
 * SetData in neither class reads SITE_ID, so SiteId has to be assigned by the caller. Only the
 * settlement-method class tracks a grid-row edit state, and its SetData resets that state.
 */
using System;
using System.Data;
using System.Data.OleDb; 
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserInterface;  

namespace SHARP.Advance.Win.UserInterface 
{
	//------------------------------
	// カート決済
	//------------------------------
	/// <summary>決済方法</summary>
	public class S0304CartSettleProcedure
	{
		#region プロパティー名
		/// <summary>サイトID</summary>
		public const String COLUMN_SITE_ID = "SITE_ID";
		/// <summary>決済方法ID</summary>
		public const String COLUMN_SETTLE_METHOD_ID = "SETTLE_METHOD_ID";
		/// <summary>決済方法名</summary>
		public const String COLUMN_SETTLE_METHOD_NAME = "SETTLE_METHOD_NAME";
		/// <summary>表示</summary>
		public const String COLUMN_DISP = "DISP";
		///<summary>表示順序</summary>
		public const String COLUMN_ORDER_DISP = "ORDER_DISP";
		///<summary>解説</summary>
		public const String COLUMN_EXPLANATION = "EXPLANATION";
		///<summary>手数料設定</summary>
		public const String COLUMN_COMMISSION_SETTING = "COMMISSION_SETTING";
		///<summary>手数料抽出条件1</summary>
		public const String COLUMN_COMMISSION_COND1 = "COMMISSION_COND1";
		///<summary>手数料1</summary>
		public const String COLUMN_COMMISSION_1 = "COMMISSION_1";
		///<summary>手数料抽出条件2</summary>
		public const String COLUMN_COMMISSION_COND2 = "COMMISSION_COND2";
		///<summary>手数料2</summary>
		public const String COLUMN_COMMISSION_2 = "COMMISSION_2";
		///<summary>手数料抽出条件3</summary>
		public const String COLUMN_COMMISSION_COND3 = "COMMISSION_COND3";
		///<summary>手数料3</summary>
		public const String COLUMN_COMMISSION_3 = "COMMISSION_3";
		///<summary>手数料抽出条件4</summary>
		public const String COLUMN_COMMISSION_COND4 = "COMMISSION_COND4";
		///<summary>手数料4</summary>
		public const String COLUMN_COMMISSION_4 = "COMMISSION_4";
		///<summary>手数料抽出条件5</summary>
		public const String COLUMN_COMMISSION_COND5 = "COMMISSION_COND5";
		///<summary>手数料5</summary>
		public const String COLUMN_COMMISSION_5 = "COMMISSION_5";
		///<summary>手数料抽出条件6</summary>
		public const String COLUMN_COMMISSION_COND6 = "COMMISSION_COND6";
		///<summary>手数料6</summary>
		public const String COLUMN_COMMISSION_6 = "COMMISSION_6";
		///<summary>手数料抽出条件7</summary>
		public const String COLUMN_COMMISSION_COND7 = "COMMISSION_COND7";
		///<summary>手数料7</summary>
		public const String COLUMN_COMMISSION_7 = "COMMISSION_7";
		///<summary>管理者任意入力使用</summary>
		public const String COLUMN_ARBITRARY_FLG = "ARBITRARY_FLG";
		#endregion

		#region カラム型
		/// <summary>サイトID</summary>
		public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
		/// <summary>決済方法ID</summary>
		public const OleDbType TYPE_SETTLE_METHOD_ID = OleDbType.Integer;
		/// <summary>決済方法名</summary>
		public const OleDbType TYPE_SETTLE_METHOD_NAME = OleDbType.VarChar;
		/// <summary>表示</summary>
		public const OleDbType TYPE_DISP = OleDbType.Boolean;
		///<summary>表示順序</summary>
		public const OleDbType TYPE_ORDER_DISP = OleDbType.Integer;
		///<summary>解説</summary>
		public const OleDbType TYPE_EXPLANATION = OleDbType.VarChar;
		///<summary>手数料設定</summary>
		public const OleDbType TYPE_COMMISSION_SETTING = OleDbType.Boolean;
		///<summary>手数料抽出条件1</summary>
		public const OleDbType TYPE_COMMISSION_COND1 = OleDbType.Decimal;
		///<summary>手数料1</summary>
		public const OleDbType TYPE_COMMISSION_1 = OleDbType.Decimal;
		///<summary>手数料抽出条件2</summary>
		public const OleDbType TYPE_COMMISSION_COND2 = OleDbType.Decimal;
		///<summary>手数料2</summary>
		public const OleDbType TYPE_COMMISSION_2 = OleDbType.Decimal;
		///<summary>手数料抽出条件3</summary>
		public const OleDbType TYPE_COMMISSION_COND3 = OleDbType.Decimal;
		///<summary>手数料3</summary>
		public const OleDbType TYPE_COMMISSION_3 = OleDbType.Decimal;
		///<summary>手数料抽出条件4</summary>
		public const OleDbType TYPE_COMMISSION_COND4 = OleDbType.Decimal;
		///<summary>手数料4</summary>
		public const OleDbType TYPE_COMMISSION_4 = OleDbType.Decimal;
		///<summary>手数料抽出条件5</summary>
		public const OleDbType TYPE_COMMISSION_COND5 = OleDbType.Decimal;
		///<summary>手数料5</summary>
		public const OleDbType TYPE_COMMISSION_5 = OleDbType.Decimal;
		///<summary>手数料抽出条件6</summary>
		public const OleDbType TYPE_COMMISSION_COND6 = OleDbType.Decimal;
		///<summary>手数料6</summary>
		public const OleDbType TYPE_COMMISSION_6 = OleDbType.Decimal;
		///<summary>手数料抽出条件7</summary>
		public const OleDbType TYPE_COMMISSION_COND7 = OleDbType.Decimal;
		///<summary>手数料7</summary>
		public const OleDbType TYPE_COMMISSION_7 = OleDbType.Decimal;
		///<summary>管理者任意入力使用</summary>
		public const OleDbType TYPE_ARBITRARY_FLG = OleDbType.Boolean;
		#endregion

		#region プロパティ変数
		#region 一覧表示カラム
		/// <summary>サイトID</summary>
		private int siteId;
		/// <summary>決済方法ID</summary>
		private int settleMethodId;
		/// <summary>決済方法名</summary>
		private string settleMethodName;
		/// <summary>表示</summary>
		private bool disp;
		///<summary>表示順序</summary>
		private int orderDisp;
		///<summary>解説</summary>
		private string explanation;
		///<summary>手数料設定</summary>
		private bool commissionSetting;
		///<summary>手数料抽出条件1</summary>
		private decimal commissionCond1;
		///<summary>手数料1</summary>
		private decimal commission1;
		///<summary>手数料抽出条件2</summary>
		private decimal commissionCond2;
		///<summary>手数料2</summary>
		private decimal commission2;
		///<summary>手数料抽出条件3</summary>
		private decimal commissionCond3;
		///<summary>手数料3</summary>
		private decimal commission3;
		///<summary>手数料抽出条件4</summary>
		private decimal commissionCond4;
		///<summary>手数料4</summary>
		private decimal commission4;
		///<summary>手数料抽出条件5</summary>
		private decimal commissionCond5;
		///<summary>手数料5</summary>
		private decimal commission5;
		///<summary>手数料抽出条件6</summary>
		private decimal commissionCond6;
		///<summary>手数料6</summary>
		private decimal commission6;
		///<summary>手数料抽出条件7</summary>
		private decimal commissionCond7;
		///<summary>手数料7</summary>
		private decimal commission7;
		///<summary>管理者任意入力使用</summary>
		private bool arbitraryFlg;
		#endregion
		/// <summary>GridRow編集モード</summary>
		private S0304Logic.EDIT_STATUS rowEditMode;
		#endregion
		
		#region プロパティ設定
		/// <summary>サイトID</summary>
		public int SiteId
		{
			// SetData never assigns siteId even though COLUMN_SITE_ID exists, so on a fresh
			// instance this returns 0 until a caller sets it. Code that saves this object must
			// supply the site id itself.
			get{ return siteId; }
			set { this.siteId = value; }
		}

		/// <summary>決済方法ID</summary>
		public int SettleMethodId
		{
			// Loaded from SETTLE_METHOD_ID by SetData via AdvanceUtil.ConvInt. The setter accepts
			// any int with no check, so an id changed here is not validated against existing rows.
			get{ return settleMethodId; }
			set { this.settleMethodId = value; }
		}

		/// <summary>決済方法名</summary>
		public String SettleMethodName
		{
			// Holds whatever ConvString returned for SETTLE_METHOD_NAME. The setter stores the
			// value as given, including null.
			get{ return settleMethodName; }
			set { this.settleMethodName = value; } 
		}
		/// <summary>表示</summary>
		public bool Disp
		{
			// SetData fills this with ConvBoolean and an explicit false second argument, unlike
			// CommissionSetting, which uses the one-argument form.
			get{ return disp; }
			set { this.disp = value; }
		}
		///<summary>表示順序</summary>
		public int OrderDisp
		{
			// Integer display position read from ORDER_DISP. Nothing in this class keeps positions
			// unique or contiguous across rows, so any ordering rule lives with the caller.
			get{ return orderDisp; }
			set { this.orderDisp = value; }
		}
		///<summary>解説</summary>
		public String Explanation
		{
			get{ return explanation; }
			set { this.explanation = value; } 
		}
		///<summary>手数料設定</summary>
		public bool CommissionSetting
		{
			// Boolean flag read from COMMISSION_SETTING through the one-argument ConvBoolean
			// overload, so its handling of an empty cell is whatever that overload does.
			get{ return commissionSetting; }
			set { this.commissionSetting = value; }
		}
		///<summary>手数料抽出条件1</summary>
		public decimal CommissionCond1
		{
			// The CommissionCondN and CommissionN properties form seven numbered pairs, 1 through
			// 7, each backed by its own column. SetData loads every one of them with -1 passed as
			// the second ConvDecimal argument. The setters store any decimal, negative ones
			// included.
			get{ return commissionCond1; }
			set { this.commissionCond1 = value; }
		}
		///<summary>手数料1</summary>
		public decimal Commission1
		{
			// Pairs with CommissionCond1 by number. Changing one member of a pair does not touch
			// the other, so callers keep each pair consistent themselves.
			get{ return commission1; }
			set { this.commission1 = value; }
		}
		///<summary>手数料抽出条件2</summary>
		public decimal CommissionCond2
		{
			get{ return commissionCond2; }
			set { this.commissionCond2 = value; }
		}
		///<summary>手数料2</summary>
		public decimal Commission2
		{
			get{ return commission2; }
			set { this.commission2 = value; }
		}
		///<summary>手数料抽出条件3</summary>
		public decimal CommissionCond3
		{
			get{ return commissionCond3; }
			set { this.commissionCond3 = value; }
		}
		///<summary>手数料3</summary>
		public decimal Commission3
		{
			get{ return commission3; }
			set { this.commission3 = value; }
		}
		///<summary>手数料抽出条件4</summary>
		public decimal CommissionCond4
		{
			get{ return commissionCond4; }
			set { this.commissionCond4 = value; }
		}
		///<summary>手数料4</summary>
		public decimal Commission4
		{
			get{ return commission4; }
			set { this.commission4 = value; }
		}
		///<summary>手数料抽出条件5</summary>
		public decimal CommissionCond5
		{
			get{ return commissionCond5; }
			set { this.commissionCond5 = value; }
		}
		///<summary>手数料5</summary>
		public decimal Commission5
		{
			get{ return commission5; }
			set { this.commission5 = value; }
		}
		///<summary>手数料抽出条件6</summary>
		public decimal CommissionCond6
		{
			get{ return commissionCond6; }
			set { this.commissionCond6 = value; }
		}
		///<summary>手数料6</summary>
		public decimal Commission6
		{
			get{ return commission6; }
			set { this.commission6 = value; }
		}
		///<summary>手数料抽出条件7</summary>
		public decimal CommissionCond7
		{
			// Last condition of the seven pairs. There is no eighth, so adding one means a new
			// column constant, an OleDbType constant, a field, a property and a SetData line.
			get{ return commissionCond7; }
			set { this.commissionCond7 = value; }
		}
		///<summary>手数料7</summary>
		public decimal Commission7
		{
			// Read from COMMISSION_7 with the same -1 second argument as the other commission
			// values.
			get{ return commission7; }
			set { this.commission7 = value; }
		}
		///<summary>管理者任意入力使用</summary>
		public bool ArbitraryFlg
		{
			// Read from ARBITRARY_FLG with ConvBoolean and false as the second argument, the same
			// form used for Disp.
			get{ return arbitraryFlg; }
			set { this.arbitraryFlg = value; }
		}


		/// <summary>GridRow編集モード</summary>
		public S0304Logic.EDIT_STATUS RowEditMode
		{
			// Tracks this object's edit state for its grid row. SetData sets it to
			// S0304Logic.EDIT_STATUS.NON, and none of the other property setters change it. So a
			// caller that edits fields after loading must update RowEditMode itself, or the change
			// stays marked as unedited.
			get{ return rowEditMode; }
			set { this.rowEditMode = value; }
		}
		#endregion

		/// <summary>コンストラクタ</summary>
		public S0304CartSettleProcedure()
		{
		}
		/// <summary>
		/// DataRow(DB検索結果の行データ)から、決済方法クラスのデータを作成する。
		/// </summary>
		/// <param name="row">決済方法の情報を持つ行</param>
		public void SetData(DataRow row)
		{
			// Each line looks a column up by name through the DataRow string indexer, which throws
			// ArgumentException if the row's table lacks that column. Every COLUMN_ constant used
			// here therefore has to appear in the query result. Assignments run top to bottom, so
			// an exception part-way leaves the earlier fields updated and the later ones
			// unchanged. For example, a row with SETTLE_METHOD_ID 3 and ORDER_DISP 10 yields
			// SettleMethodId 3 and OrderDisp 10, while SiteId on a new instance stays 0.
			this.settleMethodId = AdvanceUtil.ConvInt(row[COLUMN_SETTLE_METHOD_ID]);
			this.settleMethodName = AdvanceUtil.ConvString(row[COLUMN_SETTLE_METHOD_NAME]);
			// The explicit false argument separates this call from the one-argument ConvBoolean
			// used for COMMISSION_SETTING below. Keep the forms as they are if loading behavior
			// must not change.
			this.disp = AdvanceUtil.ConvBoolean(row[COLUMN_DISP], false);
			this.orderDisp = AdvanceUtil.ConvInt(row[COLUMN_ORDER_DISP]);
			this.explanation = AdvanceUtil.ConvString(row[COLUMN_EXPLANATION]);
			// One-argument overload, unlike the DISP and ARBITRARY_FLG reads that pass false.
			this.commissionSetting = AdvanceUtil.ConvBoolean(row[COLUMN_COMMISSION_SETTING]);
			// Every commission condition and amount from here to COMMISSION_7 passes -1 as
			// ConvDecimal's second argument, while the integer and string reads pass none.
			// Anything comparing these decimals against -1 relies on that argument staying the
			// same across all fourteen calls.
			this.commissionCond1 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND1], -1);
			this.commission1 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_1], -1);
			this.commissionCond2 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND2], -1);
			this.commission2 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_2], -1);
			this.commissionCond3 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND3], -1);
			this.commission3 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_3], -1);
			this.commissionCond4 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND4], -1);
			this.commission4 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_4], -1);
			this.commissionCond5 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND5], -1);
			this.commission5 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_5], -1);
			this.commissionCond6 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND6], -1);
			this.commission6 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_6], -1);
			this.commissionCond7 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_COND7], -1);
			// Last of the fourteen decimal reads. Adding a column means extending this run in the
			// same pattern.
			this.commission7 = AdvanceUtil.ConvDecimal(row[COLUMN_COMMISSION_7], -1);
			// Read after all decimals. If any earlier column lookup throws, this flag keeps its
			// previous value.
			this.arbitraryFlg = AdvanceUtil.ConvBoolean(row[COLUMN_ARBITRARY_FLG], false);

			// Runs last, so the edit state is reset only after every column has been read without
			// an exception. A failed load leaves the previous RowEditMode in place. Moving this
			// line earlier would mark a partly loaded object as unedited.
			rowEditMode = S0304Logic.EDIT_STATUS.NON;
		}
	}


	//------------------------------
	// カート設定
	//------------------------------
	/// <summary>カート設定</summary>
	public class S0304Cart
	{
		#region プロパティー名
		/// <summary>サイトID</summary>
		public const String COLUMN_SITE_ID = "SITE_ID";
		/// <summary>明細書発行/表示</summary>
		public const String COLUMN_REPORTS_DISP = "REPORTS_DISP";
		/// <summary>明細書コメント</summary>
		public const String COLUMN_REPORT_COMMENT = "REPORT_COMMENT";
		/// <summary>送付先表示/変更許可</summary>
		public const String COLUMN_DISP_ADDR_SEPARATELY = "DISP_ADDR_SEPARATELY";
		/// <summary>送付先情報別コメント</summary>
		public const String COLUMN_ADDR_COMM_SEPARATELY= "ADDR_COMM_SEPARATELY";
		/// <summary>送付先備考欄/表示</summary>
		public const String COLUMN_DELI_ETC_DISP= "DELI_ETC_DISP";
		/// <summary>送付先備考欄コメント</summary>
		public const String COLUMN_DELI_ETC_COMMENT= "DELI_ETC_COMMENT";
		/// <summary>プレゼントメール/表示</summary>
		public const String COLUMN_GUIDE_MAIL_DISP= "GUIDE_MAIL_DISP";
		/// <summary>プレゼントメール送信時コメント</summary>
		public const String COLUMN_GUIDE_MAIL_COMM = "GUIDE_MAIL_COMM";
		/// <summary>割引設定条件1</summary>
		public const String COLUMN_DISCOUNT_SETTING_COND1 = "DISCOUNT_SETTING_COND1";
		/// <summary>割引設定率1</summary>
		public const String COLUMN_DISCOUNT_SETTING_RATE1 = "DISCOUNT_SETTING_RATE1";
		/// <summary>割引設定条件2</summary>
		public const String COLUMN_DISCOUNT_SETTING_COND2 = "DISCOUNT_SETTING_COND2";
		/// <summary>割引設定率2</summary>
		public const String COLUMN_DISCOUNT_SETTING_RATE2 = "DISCOUNT_SETTING_RATE2";
		/// <summary>割引設定条件3</summary>
		public const String COLUMN_DISCOUNT_SETTING_COND3 = "DISCOUNT_SETTING_COND3";
		/// <summary>割引設定率3</summary>
		public const String COLUMN_DISCOUNT_SETTING_RATE3 = "DISCOUNT_SETTING_RATE3";
		/// <summary>送料無料設定条件1</summary>
		public const String COLUMN_CASH_DELI_SET_CONDITION1 = "CASH_DELI_SET_CONDITION1";
		/// <summary>送料無料設定金額1</summary>
		public const String COLUMN_CASH_DELI_SET_AMOUNT1 = "CASH_DELI_SET_AMOUNT1";
		/// <summary>送料無料設定条件2</summary>
		public const String COLUMN_CASH_DELI_SET_CONDITION2 = "CASH_DELI_SET_CONDITION2";
		/// <summary>送料無料設定金額2</summary>
		public const String COLUMN_CASH_DELI_SET_AMOUNT2 = "CASH_DELI_SET_AMOUNT2";
		/// <summary>送料無料設定条件3</summary>
		public const String COLUMN_CASH_DELI_SET_CONDITION3 = "CASH_DELI_SET_CONDITION3";
		/// <summary>送料無料設定金額3</summary>
		public const String COLUMN_CASH_DELI_SET_AMOUNT3 = "CASH_DELI_SET_AMOUNT3";
		/// <summary>新着情報表示</summary>
		public const String COLUMN_NEW_ARRIVED_ICON_DISP = "NEW_ARRIVED_ICON_DISP";
		/// <summary>新着アイコン画像</summary>
		public const String COLUMN_NEW_ICON_IMAGE= "NEW_ICON_IMAGE";
		/// <summary>特価アイコン画像</summary>
		public const String COLUMN_SP_PRICE_ICON = "SP_PRICE_ICON";
		/// <summary>おすすめアイコン画像</summary>
		public const String COLUMN_RECOM_ICON = "RECOM_ICON";
		/// <summary>照会要コメント</summary>
		public const String COLUMN_CMD_INQUIRY = "CMD_INQUIRY";
		/// <summary>照会要受諾時コメント</summary>
		public const String COLUMN_CMD_INQUIRY_ACKNOW = "CMD_INQUIRY_ACKNOW";
		/// <summary>照会要取消時コメント</summary>
		public const String COLUMN_CMD_INQUIRY_CANCELL = "CMD_INQUIRY_CANCELL";
		/// <summary>購入ボタン次回表示時</summary>
		public const String COLUMN_ORDER_BTN = "ORDER_BTN";
		/// <summary>購入確認ボタン表示時</summary>
		public const String COLUMN_ORDER_CONFIRM = "ORDER_CONFIRM";
		/// <summary>取消時</summary>
		public const String COLUMN_ORDER_CANCEL = "ORDER_CANCEL";
		/// <summary>処理中メッセージ</summary>
		public const String COLUMN_TRANS_COMMENT = "TRANS_COMMENT";
		/// <summary>備考</summary>
		public const String COLUMN_TAG_APPLICATION = "TAG_APPLICATION";
		/// <summary>注文時サンキュー</summary>
		public const String COLUMN_TAG_THANKS = "TAG_THANKS";
		/// <summary>照会要時注文</summary>
		public const String COLUMN_TAG_CMD_INQUIRY = "TAG_CMD_INQUIRY";
		#endregion

		#region カラム型
		/// <summary>サイトID</summary>
		public const OleDbType TYPE_SITE_ID = OleDbType.Integer;
		/// <summary>明細書発行/表示</summary>
		public const OleDbType TYPE_REPORTS_DISP = OleDbType.Boolean;
		/// <summary>明細書コメント</summary>
		public const OleDbType TYPE_REPORT_COMMENT = OleDbType.VarChar;
		/// <summary>送付先表示/変更許可</summary>
		public const OleDbType TYPE_DISP_ADDR_SEPARATELY = OleDbType.Boolean;
		/// <summary>送付先情報別コメント</summary>
		public const OleDbType TYPE_ADDR_COMM_SEPARATELY= OleDbType.VarChar;
		/// <summary>送付先備考欄/表示</summary>
		public const OleDbType TYPE_DELI_ETC_DISP= OleDbType.Boolean;
		/// <summary>送付先備考欄コメント</summary>
		public const OleDbType TYPE_DELI_ETC_COMMENT= OleDbType.VarChar;
		/// <summary>プレゼントメール/表示</summary>
		public const OleDbType TYPE_GUIDE_MAIL_DISP= OleDbType.Boolean;
		/// <summary>プレゼントメール送信時コメント</summary>
		public const OleDbType TYPE_GUIDE_MAIL_COMM = OleDbType.VarChar;
		/// <summary>割引設定条件1</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_COND1 = OleDbType.Decimal;
		/// <summary>割引設定率1</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_RATE1 = OleDbType.Decimal;
		/// <summary>割引設定条件2</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_COND2 = OleDbType.Decimal;
		/// <summary>割引設定率2</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_RATE2 = OleDbType.Decimal;
		/// <summary>割引設定条件3</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_COND3 = OleDbType.Decimal;
		/// <summary>割引設定率3</summary>
		public const OleDbType TYPE_DISCOUNT_SETTING_RATE3 = OleDbType.Decimal;
		/// <summary>送料無料設定条件1</summary>
		public const OleDbType TYPE_CASH_DELI_SET_CONDITION1 = OleDbType.Decimal;
		/// <summary>送料無料設定金額1</summary>
		public const OleDbType TYPE_CASH_DELI_SET_AMOUNT1 = OleDbType.Decimal;
		/// <summary>送料無料設定条件2</summary>
		public const OleDbType TYPE_CASH_DELI_SET_CONDITION2 = OleDbType.Decimal;
		/// <summary>送料無料設定金額2</summary>
		public const OleDbType TYPE_CASH_DELI_SET_AMOUNT2 = OleDbType.Decimal;
		/// <summary>送料無料設定条件3</summary>
		public const OleDbType TYPE_CASH_DELI_SET_CONDITION3 = OleDbType.Decimal;
		/// <summary>送料無料設定金額3</summary>
		public const OleDbType TYPE_CASH_DELI_SET_AMOUNT3 = OleDbType.Decimal;
		/// <summary>新着情報表示</summary>
		public const OleDbType TYPE_NEW_ARRIVED_ICON_DISP = OleDbType.Integer;
		/// <summary>新着アイコン画像</summary>
		public const OleDbType TYPE_NEW_ICON_IMAGE= OleDbType.VarChar;
		/// <summary>特価アイコン画像</summary>
		public const OleDbType TYPE_SP_PRICE_ICON = OleDbType.VarChar;
		/// <summary>おすすめアイコン画像</summary>
		public const OleDbType TYPE_RECOM_ICON = OleDbType.VarChar;
		/// <summary>照会要コメント</summary>
		public const OleDbType TYPE_CMD_INQUIRY = OleDbType.VarChar;
		/// <summary>照会要受諾時コメント</summary>
		public const OleDbType TYPE_CMD_INQUIRY_ACKNOW = OleDbType.VarChar;
		/// <summary>照会要取消時コメント</summary>
		public const OleDbType TYPE_CMD_INQUIRY_CANCELL = OleDbType.VarChar;
		/// <summary>購入ボタン次回表示時</summary>
		public const OleDbType TYPE_ORDER_BTN = OleDbType.VarChar;
		/// <summary>購入確認ボタン表示時</summary>
		public const OleDbType TYPE_ORDER_CONFIRM = OleDbType.VarChar;
		/// <summary>取消時</summary>
		public const OleDbType TYPE_ORDER_CANCEL = OleDbType.VarChar;
		/// <summary>処理中メッセージ</summary>
		public const OleDbType TYPE_TRANS_COMMENT = OleDbType.VarChar;
		/// <summary>備考</summary>
		public const OleDbType TYPE_TAG_APPLICATION = OleDbType.VarChar;
		/// <summary>注文時サンキュー</summary>
		public const OleDbType TYPE_TAG_THANKS = OleDbType.VarChar;
		/// <summary>照会要時注文</summary>
		public const OleDbType TYPE_TAG_CMD_INQUIRY = OleDbType.VarChar;
		#endregion

		#region プロパティ変数
		/// <summary>サイトID</summary>
		private int siteId;
		/// <summary>明細書発行/表示</summary>
		private bool reportsDisp;
		/// <summary>明細書コメント</summary>
		private string reportComment;
		/// <summary>送付先表示/変更許可</summary>
		private bool dispAddrSeparately;
		/// <summary>送付先情報別コメント</summary>
		private string addrCommSeparately;
		/// <summary>送付先備考欄/表示</summary>
		private bool deliEtcDisp;
		/// <summary>送付先備考欄コメント</summary>
		private string deliEtcComment;
		/// <summary>プレゼントメール/表示</summary>
		private bool guideMailDisp;
		/// <summary>プレゼントメール送信時コメント</summary>
		private string guideMailComm;
		/// <summary>割引設定条件1</summary>
		private decimal discountSettingCond1;
		/// <summary>割引設定率1</summary>
		private decimal discountSettingRate1;
		/// <summary>割引設定条件2</summary>
		private decimal discountSettingCond2;
		/// <summary>割引設定率2</summary>
		private decimal discountSettingRate2;
		/// <summary>割引設定条件3</summary>
		private decimal discountSettingCond3;
		/// <summary>割引設定率3</summary>
		private decimal discountSettingRate3;
		/// <summary>送料無料設定条件1</summary>
		private decimal cashDeliSetCondition1;
		/// <summary>送料無料設定金額1</summary>
		private decimal cashDeliSetAmount1;
		/// <summary>送料無料設定条件2</summary>
		private decimal cashDeliSetCondition2;
		/// <summary>送料無料設定金額2</summary>
		private decimal cashDeliSetAmount2;
		/// <summary>送料無料設定条件3</summary>
		private decimal cashDeliSetCondition3;
		/// <summary>送料無料設定金額3</summary>
		private decimal cashDeliSetAmount3;
		/// <summary>新着情報表示</summary>
		private int newArrivedIconDisp;
		/// <summary>新着アイコン画像</summary>
		private string newIconImage;
		/// <summary>特価アイコン画像</summary>
		private string spPriceIcon;
		/// <summary>おすすめアイコン画像</summary>
		private string recomIcon;
		/// <summary>照会要コメント</summary>
		private string cmdInquiry;
		/// <summary>照会要受諾時コメント</summary>
		private string cmdInquiryAcknow;
		/// <summary>照会要取消時コメント</summary>
		private string cmdInquiryCancell;
		/// <summary>購入ボタン次回表示時</summary>
		private string orderBtn;
		/// <summary>購入確認ボタン表示時</summary>
		private string orderConfirm;
		/// <summary>取消時</summary>
		private string orderCancel;
		/// <summary>処理中メッセージ</summary>
		private string transComment;
		/// <summary>備考</summary>
		private string tagApplication;
		/// <summary>注文時サンキュー</summary>
		private string tagThanks;
		/// <summary>照会要時注文</summary>
		private string tagCmdInquiry;
		#endregion
		
		#region プロパティ設定
		/// <summary>サイトID</summary>
		public int SiteId
		{
			// As in the settlement-method class, SetData here does not read SITE_ID. The value is
			// 0 on a new instance until the caller assigns it.
			get{ return siteId; }
			set { this.siteId = value; }
		}
		/// <summary>明細書発行/表示</summary>
		public bool ReportsDisp
		{
			// Read from REPORTS_DISP by the one-argument ConvBoolean. All four boolean reads in
			// this class's SetData use that form.
			get{ return reportsDisp; }
			set { this.reportsDisp = value; }
		}
		/// <summary>明細書コメント</summary>
		public string ReportComment
		{
			get{ return reportComment; }
			set { this.reportComment = value; }
		}
		/// <summary>送付先表示/変更許可</summary>
		public bool DispAddrSeparately
		{
			get{ return dispAddrSeparately; }
			set { this.dispAddrSeparately = value; }
		}
		/// <summary>送付先情報別コメント</summary>
		public string AddrCommSeparately
		{
			get{ return addrCommSeparately; }
			set { this.addrCommSeparately = value; }
		}
		/// <summary>送付先備考欄/表示</summary>
		public bool DeliEtcDisp
		{
			get{ return deliEtcDisp; }
			set { this.deliEtcDisp = value; }
		}
		/// <summary>送付先備考欄コメント</summary>
		public string DeliEtcComment
		{
			get{ return deliEtcComment; }
			set { this.deliEtcComment = value; }
		}
		/// <summary>プレゼントメール/表示</summary>
		public bool GuideMailDisp
		{
			get{ return guideMailDisp; }
			set { this.guideMailDisp = value; }
		}
		/// <summary>プレゼントメール送信時コメント</summary>
		public string GuideMailComm
		{
			get{ return guideMailComm; }
			set { this.guideMailComm = value; }
		}
		/// <summary>割引設定条件1</summary>
		public decimal DiscountSettingCond1
		{
			// DiscountSettingCondN and DiscountSettingRateN form three numbered pairs, each loaded
			// with -1 passed to ConvDecimal. The setters accept any decimal without range checks.
			get{ return discountSettingCond1; }
			set { this.discountSettingCond1 = value; }
		}
		/// <summary>割引設定率1</summary>
		public decimal DiscountSettingRate1
		{
			get{ return discountSettingRate1; }
			set { this.discountSettingRate1 = value; }
		}
		/// <summary>割引設定条件2</summary>
		public decimal DiscountSettingCond2
		{
			get{ return discountSettingCond2; }
			set { this.discountSettingCond2 = value; }
		}
		/// <summary>割引設定率2</summary>
		public decimal DiscountSettingRate2
		{
			get{ return discountSettingRate2; }
			set { this.discountSettingRate2 = value; }
		}
		/// <summary>割引設定条件3</summary>
		public decimal DiscountSettingCond3
		{
			get{ return discountSettingCond3; }
			set { this.discountSettingCond3 = value; }
		}
		/// <summary>割引設定率3</summary>
		public decimal DiscountSettingRate3
		{
			get{ return discountSettingRate3; }
			set { this.discountSettingRate3 = value; }
		}
		/// <summary>送料無料設定条件1</summary>
		public decimal CashDeliSetCondition1
		{
			// CashDeliSetConditionN and CashDeliSetAmountN form three numbered pairs loaded like
			// the discount pairs, with -1 as the second ConvDecimal argument.
			get{ return cashDeliSetCondition1; }
			set { this.cashDeliSetCondition1 = value; }
		}
		/// <summary>送料無料設定金額1</summary>
		public decimal CashDeliSetAmount1
		{
			get{ return cashDeliSetAmount1; }
			set { this.cashDeliSetAmount1 = value; }
		}
		/// <summary>送料無料設定条件2</summary>
		public decimal CashDeliSetCondition2
		{
			get{ return cashDeliSetCondition2; }
			set { this.cashDeliSetCondition2 = value; }
		}
		/// <summary>送料無料設定金額2</summary>
		public decimal CashDeliSetAmount2
		{
			get{ return cashDeliSetAmount2; }
			set { this.cashDeliSetAmount2 = value; }
		}
		/// <summary>送料無料設定条件3</summary>
		public decimal CashDeliSetCondition3
		{
			get{ return cashDeliSetCondition3; }
			set { this.cashDeliSetCondition3 = value; }
		}
		/// <summary>送料無料設定金額3</summary>
		public decimal CashDeliSetAmount3
		{
			get{ return cashDeliSetAmount3; }
			set { this.cashDeliSetAmount3 = value; }
		}
		/// <summary>新着情報表示</summary>
		public int NewArrivedIconDisp
		{
			// Unlike the other display settings here, this one is an int read with ConvInt, and
			// its OleDbType constant is Integer rather than Boolean. Code that binds it to a
			// checkbox-style control must convert it.
			get{ return newArrivedIconDisp; }
			set { this.newArrivedIconDisp = value; }
		}
		/// <summary>新着アイコン画像</summary>
		public string NewIconImage
		{
			// NewIconImage, SpPriceIcon and RecomIcon are plain strings copied from their columns.
			// Nothing here loads or checks the images they name.
			get{ return newIconImage; }
			set { this.newIconImage = value; }
		}
		/// <summary>特価アイコン画像</summary>
		public string SpPriceIcon
		{
			get{ return spPriceIcon; }
			set { this.spPriceIcon = value; }
		}
		/// <summary>おすすめアイコン画像</summary>
		public string RecomIcon
		{
			get{ return recomIcon; }
			set { this.recomIcon = value; }
		}
		/// <summary>照会要コメント</summary>
		public string CmdInquiry
		{
			// The CmdInquiry texts and the order, cancel and processing message texts that follow
			// are stored exactly as ConvString returned them, with no trimming or length checks.
			get{ return cmdInquiry; }
			set { this.cmdInquiry = value; }
		}
		/// <summary>照会要受諾時コメント</summary>
		public string CmdInquiryAcknow
		{
			get{ return cmdInquiryAcknow; }
			set { this.cmdInquiryAcknow = value; }
		}
		/// <summary>照会要取消時コメント</summary>
		public string CmdInquiryCancell
		{
			get{ return cmdInquiryCancell; }
			set { this.cmdInquiryCancell = value; }
		}
		/// <summary>購入ボタン次回表示時</summary>
		public string OrderBtn
		{
			get{ return orderBtn; }
			set { this.orderBtn = value; }
		}
		/// <summary>購入確認ボタン表示時</summary>
		public string OrderConfirm
		{
			get{ return orderConfirm; }
			set { this.orderConfirm = value; }
		}
		/// <summary>取消時</summary>
		public string OrderCancel
		{
			get{ return orderCancel; }
			set { this.orderCancel = value; }
		}
		/// <summary>処理中メッセージ</summary>
		public string TransComment
		{
			// Read from TRANS_COMMENT. Its OleDbType constant is VarChar, like every other text
			// column in this class.
			get{ return transComment; }
			set { this.transComment = value; }
		}
		/// <summary>備考</summary>
		public string TagApplication
		{
			get{ return tagApplication; }
			set { this.tagApplication = value; }
		}
		/// <summary>注文時サンキュー</summary>
		public string TagThanks
		{
			get{ return tagThanks; }
			set { this.tagThanks = value; }
		}
		/// <summary>照会要時注文</summary>
		public string TagCmdInquiry
		{
			// Last property. Its column, TAG_CMD_INQUIRY, is also the last one read by SetData.
			get{ return tagCmdInquiry; }
			set { this.tagCmdInquiry = value; }
		}
		#endregion

		/// <summary>コンストラクタ</summary>
		public S0304Cart()
		{
		}
		/// <summary>
		/// DataRow(DB検索結果の行データ)から、カートクラスのデータを作成する。
		/// </summary>
		/// <param name="row">カートの情報を持つ行</param>
		public void SetData(DataRow row)
		{
			// Reads each column by name in declaration order and throws ArgumentException from the
			// DataRow indexer if a column is missing. Unlike the settlement-method SetData, there
			// is no edit state to reset. A partial failure leaves earlier fields updated and later
			// ones as they were.
			this.reportsDisp = AdvanceUtil.ConvBoolean(row[COLUMN_REPORTS_DISP]);
			this.reportComment = AdvanceUtil.ConvString(row[COLUMN_REPORT_COMMENT]);
			this.dispAddrSeparately = AdvanceUtil.ConvBoolean(row[COLUMN_DISP_ADDR_SEPARATELY]);
			this.addrCommSeparately = AdvanceUtil.ConvString(row[COLUMN_ADDR_COMM_SEPARATELY]);
			this.deliEtcDisp = AdvanceUtil.ConvBoolean(row[COLUMN_DELI_ETC_DISP]);
			this.deliEtcComment = AdvanceUtil.ConvString(row[COLUMN_DELI_ETC_COMMENT]);
			this.guideMailDisp = AdvanceUtil.ConvBoolean(row[COLUMN_GUIDE_MAIL_DISP]);
			this.guideMailComm = AdvanceUtil.ConvString(row[COLUMN_GUIDE_MAIL_COMM]);
			// The six discount decimals pass -1 to ConvDecimal, the same as the six free-shipping
			// decimals after them. Twelve decimal reads share that argument.
			this.discountSettingCond1 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_COND1], -1);
			this.discountSettingRate1 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_RATE1], -1);
			this.discountSettingCond2 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_COND2], -1);
			this.discountSettingRate2 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_RATE2], -1);
			this.discountSettingCond3 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_COND3], -1);
			this.discountSettingRate3 = AdvanceUtil.ConvDecimal(row[COLUMN_DISCOUNT_SETTING_RATE3], -1);
			// Starts the three free-shipping condition and amount pairs, read in numeric order.
			this.cashDeliSetCondition1 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_CONDITION1], -1);
			this.cashDeliSetAmount1 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_AMOUNT1], -1);
			this.cashDeliSetCondition2 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_CONDITION2], -1);
			this.cashDeliSetAmount2 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_AMOUNT2], -1);
			this.cashDeliSetCondition3 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_CONDITION3], -1);
			this.cashDeliSetAmount3 = AdvanceUtil.ConvDecimal(row[COLUMN_CASH_DELI_SET_AMOUNT3], -1);
			// ConvInt is called here with no second argument, so this integer's handling of an
			// empty cell follows that overload, not the -1 form used for the decimals above.
			this.newArrivedIconDisp = AdvanceUtil.ConvInt(row[COLUMN_NEW_ARRIVED_ICON_DISP]);
			// From here to the end every column is text, read through one-argument ConvString
			// calls.
			this.newIconImage = AdvanceUtil.ConvString(row[COLUMN_NEW_ICON_IMAGE]);
			this.spPriceIcon = AdvanceUtil.ConvString(row[COLUMN_SP_PRICE_ICON]);
			this.recomIcon = AdvanceUtil.ConvString(row[COLUMN_RECOM_ICON]);
			this.cmdInquiry = AdvanceUtil.ConvString(row[COLUMN_CMD_INQUIRY]);
			this.cmdInquiryAcknow = AdvanceUtil.ConvString(row[COLUMN_CMD_INQUIRY_ACKNOW]);
			this.cmdInquiryCancell = AdvanceUtil.ConvString(row[COLUMN_CMD_INQUIRY_CANCELL]);
			this.orderBtn = AdvanceUtil.ConvString(row[COLUMN_ORDER_BTN]);
			this.orderConfirm = AdvanceUtil.ConvString(row[COLUMN_ORDER_CONFIRM]);
			this.orderCancel = AdvanceUtil.ConvString(row[COLUMN_ORDER_CANCEL]);
			this.transComment = AdvanceUtil.ConvString(row[COLUMN_TRANS_COMMENT]);
			this.tagApplication = AdvanceUtil.ConvString(row[COLUMN_TAG_APPLICATION]);
			this.tagThanks = AdvanceUtil.ConvString(row[COLUMN_TAG_THANKS]);
			// Last assignment. siteId is not touched anywhere in this method, so it keeps whatever
			// value the caller set before or after loading.
			this.tagCmdInquiry = AdvanceUtil.ConvString(row[COLUMN_TAG_CMD_INQUIRY]);
		}
	}
}
