/*
 * Holds a file name, a file path and a task ID as strings that start out empty. The properties
 * read and write the backing fields directly, with no validation or combining of name and path.
 */
namespace SHARP.Advance.Win.SiteCreated.Parameter
{
    /// <summary>
    /// 起動パラメータ一式を保持するクラス
    /// </summary>
    internal class B0101UnitingJobSchedulePatternData
    {
        #region メンバ変数
        /// <summary>
        /// 入力ファイル名
        /// </summary>
        private string fileName = string.Empty;

        /// <summary>
        /// 入力ファイルパス
        /// </summary>
        private string filePass = string.Empty;

        /// <summary>
        /// タスクID
        /// </summary>
        private string taskId = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力ファイル名
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 入力ファイルパス
        /// </summary>
        public string FilePass
        {
            // Stored separately from FileName. Joining the path and name is left to the code that
            // uses them.
            get { return filePass; }
            set { filePass = value; }
        }

        /// <summary>
        /// タスクID
        /// </summary>
        public string TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }
        #endregion
    }
}
