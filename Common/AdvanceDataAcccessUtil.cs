/*
 * Runs SQL written for OleDb against a SQLite database file. Each public call opens its own
 * connection through Open, copies the command text and parameter values into a SqliteCommand with
 * CreateCommand, runs it, and disposes the connection before returning. No connection or
 * transaction is held between calls. The file location comes from the static DataSource, which
 * every instance shares.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// データベースアクセスを実行するクラスです。
    /// コマンドのSQLとパラメータを、その順に、設定「DataSource」が示すデータベースファイルで実行します。
    /// </summary>
    public class AdvanceDataAcccessUtil
    {
        #region 定数
        /// <summary>
        /// データベースファイルを示す設定のキー
        /// </summary>
        private const string SETTING_DATA_SOURCE = "DataSource";
        #endregion

        #region プロパティ
        /// <summary>
        /// データベースファイルのパス（相対パスはアプリケーションのフォルダを基準とする）
        /// 既定値はアプリケーション構成ファイルの設定「DataSource」です。
        /// </summary>
        public static string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        /// <summary>
        /// Read once from the application configuration when the class is first used. A missing key
        /// leaves it null, and Open then fails in Path.Combine until a value is assigned.
        /// </summary>
        private static string dataSource = ConfigurationManager.AppSettings[SETTING_DATA_SOURCE];
        #endregion

        #region 実行メソッド
        /// <summary>
        /// 検索を実行します。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>検索結果（Tables[0]に行を格納）</returns>
        public DataSet Search(OleDbCommand command)
        {
            DataSet retDataSet = new DataSet();

            // The adapter fills the DataSet on the connection that is already open, and the first
            // result set becomes Tables[0].
            using (SqliteConnection connection = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(CreateCommand(connection, command)))
            {
                adapter.Fill(retDataSet);
            }

            return retDataSet;
        }

        /// <summary>
        /// 検索結果の先頭の値を取得します。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>先頭の値（NULLの場合はDBNull）</returns>
        public object GetScalar(OleDbCommand command)
        {
            using (SqliteConnection connection = Open())
            {
                object value = CreateCommand(connection, command).ExecuteScalar();

                // ExecuteScalar gives null when the query returns no rows and DBNull when the
                // first value is NULL, so callers see DBNull in both cases. For example, a maximum
                // over an empty table comes back as DBNull.
                return value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// 更新を実行します。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>更新件数</returns>
        public int Update(OleDbCommand command)
        {
            using (SqliteConnection connection = Open())
            {
                return CreateCommand(connection, command).ExecuteNonQuery();
            }
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// データベースに接続します。
        /// </summary>
        private SqliteConnection Open()
        {
            // Path.Combine returns DataSource unchanged when it is an absolute path, so only
            // relative paths are resolved against the application folder.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataSource);

            // FailIfMissing makes Open throw for a file that does not exist, instead of creating
            // an empty database.
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
            connection.Open();

            return connection;
        }

        /// <summary>
        /// SQLとパラメータ（出現順）を実行用のコマンドに移します。
        /// </summary>
        private SqliteCommand CreateCommand(SqliteConnection connection, OleDbCommand command)
        {
            SqliteCommand sqliteCommand = connection.CreateCommand();
            sqliteCommand.CommandText = command.CommandText;

            // Only the values are copied, in collection order; the parameter names and OleDbType
            // are dropped. Each "?" in the SQL therefore binds to the parameter at the same
            // position, so callers must add parameters in the order the placeholders appear.
            foreach (OleDbParameter parameter in command.Parameters)
            {
                SqliteParameter sqliteParameter = sqliteCommand.CreateParameter();
                // A null value becomes DBNull so that it binds as SQL NULL.
                sqliteParameter.Value = parameter.Value ?? DBNull.Value;
                sqliteCommand.Parameters.Add(sqliteParameter);
            }

            return sqliteCommand;
        }
        #endregion
    }
}
