/*
 * Reads the server settings row for a site from DT_SERVER through the shared data-access helper.
 * Select stores three of its columns, folder name, SSL flag and URL, in this instance's properties
 * for later reads. SelectFOolderName queries only the folder name and returns it without changing
 * any property. Both methods use the first returned row, and both throw AdvanceException when the
 * helper returns null.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
	/// <summary>
	/// データアクセスを実行する処理クラスです。
	/// </summary>
    internal class B0101ServerDataAccess
	{
		#region メンバ変数
        /// <summary>
        /// Keeps -1 until the property is set. Select takes its site ID as a parameter and does not
        /// update this field.
        /// </summary>
        private int _siteId = -1;
        protected string folderName = string.Empty;
        protected bool sslUse = false;
        protected string url = string.Empty;
		
		/// <summary>
		///AdvanceDataAcccessUtil クラスのインスタンス化 
		/// </summary>
        private AdvanceDataAcccessUtil _adau = null;

        // ロギング
        protected Logging log;

        /// <summary>
        /// 一度に取得するレコード数 
        /// </summary>
        protected static int LIMIT_RECODE_NUMBER = 10000;

		#endregion

		#region プロパティ
                      
        /// <summary>
        /// Guarded by lock(this), unlike the other three properties.
        /// </summary>
        public int SiteId
		{
			get{lock(this){return _siteId;}}
			set{lock(this){_siteId = value;}}
		}

        public string FolderName
        {
            get { return folderName; }
            set { folderName = value; }
        }

        public bool SslUse
        {
            get { return sslUse; }
            set { sslUse = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        #endregion
        
        #region コンストラクタ
        /// <summary>
        /// コンストラクタの新しいインスタンスを初期化します。
        /// </summary>
        public B0101ServerDataAccess()
        {
            _adau = new AdvanceDataAcccessUtil();
            // 呼出しメソッド名を取得し、ログオブジェクトを生成する
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

        #region Selectメソッド

        /// <summary>
        /// サーバ情報を取得します。
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        public void Select(int siteId)
        {
            // Thirteen columns are selected, but only FOLDER_NAME, SSL_USE and URL are read
            // afterwards.
            string strSQL = string.Empty;
            strSQL = strSQL + "select SITE_NAME, ";
            strSQL = strSQL + "       FOLDER_NAME, ";
            strSQL = strSQL + "       FTP_ADDR, ";
            strSQL = strSQL + "       HTML_INIT_FOLDER, ";
            strSQL = strSQL + "       URL, ";
            strSQL = strSQL + "       PERL_PATH, ";
            strSQL = strSQL + "       SENDMAIL_PATH, ";
            strSQL = strSQL + "       FTPID, ";
            strSQL = strSQL + "       PASSWD, ";
            strSQL = strSQL + "       SSL_USE, ";
            strSQL = strSQL + "       SSL_SITE_INIT_FOLDER, ";
            strSQL = strSQL + "       SSL_SITE_ADDR, ";
            strSQL = strSQL + "       MAX_CAPA_SITE ";
            strSQL = strSQL + "from DT_SERVER ";
            strSQL = strSQL + "where DT_SERVER.SITE_ID  = ? ";

            log.Debug("strSQL生成");

            OleDbCommand cmdOleDb = new OleDbCommand(strSQL);
            cmdOleDb.Parameters.Clear();
            // Bound to the single "?" placeholder by position.
            cmdOleDb.Parameters.Add(new OleDbParameter("SITE_ID",siteId));
            
            DataSet retDataSet;
            log.Debug("SQL実行");
            retDataSet = _adau.Search(cmdOleDb);
            log.Debug("SQL実行完了");

            if (retDataSet != null)
            {
                // Only the first row is used. If no row matches the site ID, Rows[0] throws
                // instead of leaving the properties unchanged.
                DataRow _dr = retDataSet.Tables[0].Rows[0];

                // 計算対象ディレクトリを設定
                log.Debug("FolderName:" + AdvanceUtil.ConvString(_dr["FOLDER_NAME"]));
                this.FolderName = AdvanceUtil.ConvString(_dr["FOLDER_NAME"]);
                // The logged value is converted from the column's string form, while the stored
                // value is converted from the raw column value.
                log.Debug("SslUse:" + AdvanceUtil.ConvBoolean(_dr["SSL_USE"].ToString()));
                this.SslUse = AdvanceUtil.ConvBoolean(_dr["SSL_USE"]);
                this.Url = AdvanceUtil.ConvString(_dr["URL"]);
            }
            else
            {
                log.Error("database missing. : " + GetType().FullName);
                throw new AdvanceException("database missing. : " + GetType().FullName);
            }
        }

        /// <summary>
        /// 新規作成、再作成時に使用するフォルダー名を取得する
        /// </summary>
        /// <param name="siteId">検索用サイトID</param>
        /// <returns>フォルダー名</returns>
        public string SelectFOolderName(int siteId)
        {
            // Repeats the folder lookup of Select but returns the value instead of storing it in
            // FolderName.
            string strSQL = string.Empty;
            strSQL = strSQL + "select FOLDER_NAME ";
            strSQL = strSQL + "from DT_SERVER ";
            strSQL = strSQL + "where DT_SERVER.SITE_ID  = ? ";

            string _folderName = string.Empty;

            OleDbCommand cmdOleDb = new OleDbCommand(strSQL);
            cmdOleDb.Parameters.Clear();
            cmdOleDb.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            DataSet retDataSet;
            retDataSet = _adau.Search(cmdOleDb);

            if (retDataSet != null)
            {
                DataRow _dr = retDataSet.Tables[0].Rows[0];

                // 計算対象ディレクトリを設定
                _folderName = AdvanceUtil.ConvString(_dr["FOLDER_NAME"]);
            }
            else
            {
                // Unlike Select, this path throws without writing an error log entry first.
                throw new AdvanceException("database missing. : " + GetType().FullName);
            }
            log.Debug("_folderName:" + _folderName);
            return _folderName;
        }

        #endregion

	}
}
