/*
 * Fetches the major, minor and release version numbers stored in DT_VERSION for one ORDER_ID. The
 * query is bound with a typed integer parameter, and the helper's DataSet is returned unchanged.
 * The caller reads the three columns and handles a null or empty result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;

namespace  SHARP.Advance.Win.SiteCreated.DAO {

    /// <summary>
    /// データアクセスを実行する処理クラスです。
    /// </summary>
    internal class B0101VersionDataAccess {
        #region 定数

        /// <summary>
        /// 1レコード辺りアーギュメント数
        /// </summary>
        protected static int COLUMNS_NUMBER = 20;

        // アーギュメント名称
        public static String COLUMN_ORDER_ID = "ORDER_ID";
        public static string COLUMN_MAJOR_VERSION = "MAJOR_VERSION";
        public static string COLUMN_MINOR_VERSION = "MINOR_VERSION";
        public static string COLUMN_RELEASE_VERSION = "RELEASE_VERSION";

        // データベースタイプ
        public static OleDbType TYPE_ORDER_ID = OleDbType.Integer;
        public static OleDbType TYPE_MAJOR_VERSION = OleDbType.Integer;
        public static OleDbType TYPE_MINOR_VERSIONN = OleDbType.Integer;
        public static OleDbType TYPE_RELEASE_VERSION = OleDbType.Integer;

        // 採番順ID
        public static int SITE_ORDER_ID = 1;
        #endregion

        #region メンバ変数
        private System.Data.DataTable VersionDataTable = new DataTable();

        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ
        #endregion

        #region Selectメソッド
        /// <summary>
        /// W版バージョン情報を取得する
        /// </summary>
        /// <param name="order_id">企業ID</param>
        /// <returns></returns>
        public DataSet SelectSiteVersion(int order_id) {
            #region SQL文
            // The single "?" placeholder is filled by the one parameter added below.
            string sqlStr = " SELECT " +
                "       MAJOR_VERSION," +
                "       MINOR_VERSION," +
                "       RELEASE_VERSION" +
                "  FROM " +
                "       DT_VERSION " +
                "WHERE ORDER_ID = ? ";
            #endregion

            // A new data-access helper is created on each call rather than kept on the instance.
            AdvanceDataAcccessUtil access = new AdvanceDataAcccessUtil();
            OleDbCommand _oCmd = new OleDbCommand(sqlStr);
            // Add(name, type) returns the new parameter, so its value is set in the same statement
            // as an integer bound to ORDER_ID.
            _oCmd.Parameters.Add(COLUMN_ORDER_ID, TYPE_ORDER_ID).Value = order_id;

            // No null or row-count check is made here, so an empty or null result reaches the
            // caller as is.
            return access.Search(_oCmd);
        }
        #endregion
    }
}
