/*
 * Reads, for one site, the page IDs whose kind is HTML, SAFID or MAP, sorted by ID and returned as
 * strings. The query uses positional OleDb parameters and runs through the shared data-access
 * helper created in the constructor. Any failure, including a null result set, reaches the caller
 * as an AdvanceException wrapping the original error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
	/// <summary>
	/// データアクセスを実行する処理クラスです。
	/// </summary>
    internal class B0101PageDataAcsess
	{
		#region 定数

        /// <summary>
        /// 一度に取得するレコード数 
        /// </summary>
        protected static int LIMIT_RECODE_NUMBER = 10000;

		#endregion

        #region メンバ変数

        /// <summary>
        /// Created once per instance and used by every query.
        /// </summary>
        private AdvanceDataAcccessUtil _adau = null;

        //ロギング
        protected Logging log;
		#endregion

		#region プロパティ
		#endregion
        
        #region コンストラクタ
        public B0101PageDataAcsess()
        {
            _adau = new AdvanceDataAcccessUtil();
            // 呼出しメソッド名を取得し、ログオブジェクトを生成する
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

		#region Selectメソッド
        /// <summary>
        /// ページＩＤをを取得します
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <returns>検索結果</returns>
        public string[] SelectPageID(int siteId)
        {
            string[] pageId = null;

            string strSQL = string.Empty;
            strSQL = strSQL + "select PAGE_ID ";
            strSQL = strSQL + "from   DT_PAGE ";
            strSQL = strSQL + "where  SITE_ID  = ? ";
            // The four "?" placeholders are bound by position in the order the parameters are
            // added below. The parameter names do not affect the binding.
            strSQL = strSQL + "and    PAGE_KIND IN (?, ?, ?) "; // PageKind=1(HTMLページ)、2(SAFID)、3(MAPファイルID) の場合
            strSQL = strSQL + "order by PAGE_ID ";

            log.Debug("strSQL生成");

            try
            {

                OleDbCommand cmdOleDb = new OleDbCommand(strSQL);
                cmdOleDb.Parameters.Clear();
                cmdOleDb.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
                // The page kinds are bound as the enum's integer value converted to a string, such
                // as "1" rather than 1.
                cmdOleDb.Parameters.Add(new OleDbParameter("PAGE_KIND1", ((int)SHARP.Advance.Win.Common.PageKind.Html).ToString())); //HtmlState
                cmdOleDb.Parameters.Add(new OleDbParameter("PAGE_KIND2", ((int)SHARP.Advance.Win.Common.PageKind.Safid).ToString())); //Safid
                cmdOleDb.Parameters.Add(new OleDbParameter("PAGE_KIND3", ((int)SHARP.Advance.Win.Common.PageKind.Map).ToString())); //Map

                DataSet retDataSet;
                log.Debug("SQL実行");
                retDataSet = _adau.Search(cmdOleDb);
                log.Debug("SQL実行完了");

                // A null DataSet is treated as a missing database. A query that matches no rows
                // yields an empty array, not null.
                if (retDataSet != null)
                {
                    // One slot per row, filled in the row order produced by "order by PAGE_ID".
                    pageId = new string[retDataSet.Tables[0].Rows.Count];
                    for (int i = 0; i < pageId.Length; i++)
                    {
                        DataRow _dr = retDataSet.Tables[0].Rows[i];
                        pageId[i] = _dr["PAGE_ID"].ToString();
                    }
                }
                else
                {
                    log.Info("database missing. : " + GetType().FullName);
                    // This throw is caught by the catch below and wrapped again, so the caller
                    // sees the outer message with this exception inside it.
                    throw new AdvanceException("database missing. : " + GetType().FullName);
                }

                return pageId;
            }
            catch (Exception ex)
            {
                log.Error("dパーツ情報検証処理中にページ情報の取得に失敗視した。");
                // Every exception from the try block is logged and rewrapped here, with the
                // original kept as the inner exception.
                throw new AdvanceException("パーツ情報検証処理中にページ情報の取得に失敗視した。",ex);
            }


        }

		#endregion
	}
}
