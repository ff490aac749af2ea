/*
 * Creates a uniquely named folder under the temp path and points the static
 * AdvanceDataAcccessUtil.DataSource at advance.db inside it. It then runs schema.sql from the
 * output folder, so product code and tests share one database file. Execute and Scalar each open
 * their own connection; Dispose deletes the folder and everything written into it.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using SHARP.Advance.Win.Common;

namespace Tests
{
    /// <summary>
    /// A temporary folder holding a database made from schema.sql, set as the product's database.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public TestDatabase()
        {
            // The "N" format gives 32 hex digits without hyphens.
            Folder = Path.Combine(Path.GetTempPath(), "advance-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            AdvanceDataAcccessUtil.DataSource = Path.Combine(Folder, "advance.db");
            Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        public string Folder { get; private set; }

        /// <summary>Runs SQL whose "?" markers take the values in order.</summary>
        public void Execute(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        public object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + AdvanceDataAcccessUtil.DataSource))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = sql;
                foreach (object value in values)
                {
                    // Unnamed parameters bind in order to the "?" markers; null goes in as DBNull.
                    command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
                }
                // Returns the first column of the first row, or null when there is none. SQLite
                // integers come back as long, which is why tests compare with 0L and 1L.
                return command.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
