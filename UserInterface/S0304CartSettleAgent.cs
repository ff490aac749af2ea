/*
 * Holds one settlement agency entry for the cart settings: name, display flag and display order,
 * member-store IP, settlement page URL, explanation, and five card-brand display flags. Each
 * property only reads or writes its backing field, with no checks or change notification, so null
 * strings and any int order are kept as given. Until they are set, the strings are null, the flags
 * false and OrderDisp 0.
 */
using System;

namespace SHARP.Advance.Win.UserInterface
{
	//------------------------------
	// 決済代行会社
	//------------------------------
	/// <summary>決済代行会社</summary>
	public class S0304CartSettleAgent
	{
		#region プロパティ変数
		/// <summary>決済代行会社名</summary>
		private string settleAgencyName;
		/// <summary>表示</summary>
		private bool disp;
		///<summary>表示順序</summary>
		private int orderDisp;
		///<summary>加盟店IP</summary>
		private string memberStoreIp;
		///<summary>決済ページURL</summary>
		private string settlementPageUrl;
		///<summary>解説</summary>
		private string explanation;
		///<summary>VISA表示</summary>
		private bool visaDisp;
		///<summary>MASTER表示</summary>
		private bool masterDisp;
		///<summary>JCB表示</summary>
		private bool jcbDisp;
		///<summary>AMEX表示</summary>
		private bool amexDisp;
		///<summary>DINERS表示</summary>
		private bool dinersDisp;
		#endregion

		#region プロパティ設定
		/// <summary>決済代行会社名</summary>
		public String SettleAgencyName
		{
			get{ return settleAgencyName; }
			set { this.settleAgencyName = value; }
		}
		/// <summary>表示</summary>
		public bool Disp
		{
			get{ return disp; }
			set { this.disp = value; }
		}
		///<summary>表示順序</summary>
		public int OrderDisp
		{
			// No range or uniqueness check: negative and repeated orders are stored as given.
			get{ return orderDisp; }
			set { this.orderDisp = value; }
		}
		///<summary>加盟店IP</summary>
		public String MemberStoreIp
		{
			// Stored as a plain string; nothing here parses or checks the address.
			get{ return memberStoreIp; }
			set { this.memberStoreIp = value; }
		}
		///<summary>決済ページURL</summary>
		public String SettlementPageUrl
		{
			get{ return settlementPageUrl; }
			set { this.settlementPageUrl = value; }
		}
		///<summary>解説</summary>
		public String Explanation
		{
			get{ return explanation; }
			set { this.explanation = value; }
		}
		///<summary>VISA表示</summary>
		public bool VisaDisp
		{
			// One of five independent card-brand flags; any combination, including none, is
			// accepted.
			get{ return visaDisp; }
			set { this.visaDisp = value; }
		}
		///<summary>MASTER表示</summary>
		public bool MasterDisp
		{
			get{ return masterDisp; }
			set { this.masterDisp = value; }
		}
		///<summary>JCB表示</summary>
		public bool JcbDisp
		{
			get{ return jcbDisp; }
			set { this.jcbDisp = value; }
		}
		///<summary>AMEX表示</summary>
		public bool AmexDisp
		{
			get{ return amexDisp; }
			set { this.amexDisp = value; }
		}
		///<summary>DINERS表示</summary>
		public bool DinersDisp
		{
			get{ return dinersDisp; }
			set { this.dinersDisp = value; }
		}
		#endregion
	}
}
