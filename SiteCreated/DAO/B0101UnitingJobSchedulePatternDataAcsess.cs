/*
 * Reads the jobs to run for one site and site-creation mode by joining the job patterns with the
 * schedule. It returns them as B0101UnitingJobSchedulePatternData objects holding the task ID,
 * file path and file name. SelectStepPreview runs the same query with the mode fixed to
 * B0101.SITE_CREATE_MODE_PREVIEW.
 */
using System;
using System.Data;
using System.Data.OleDb;

using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.Parameter;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
	/// <summary>
	/// 結合ジョブスケジュールのデータアクセスを実行する処理クラスです。
	/// </summary>
    internal class B0101UnitingJobSchedulePatternDataAcsess
	{
        #region メンバ変数

        private AdvanceDataAcccessUtil _adau = null;

        //ロギング
        protected Logging log;
		#endregion

        #region コンストラクタ
        public B0101UnitingJobSchedulePatternDataAcsess()
        {
            _adau = new AdvanceDataAcccessUtil();
            // 呼出しメソッド名を取得し、ログオブジェクトを生成する
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }
        #endregion

		#region Selectメソッド
        /// <summary>
        /// プレビュー作成用のジョブスケジュールを取得します
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <returns>実行フラグが立っているジョブ（実行順）</returns>
        public B0101UnitingJobSchedulePatternData[] SelectStepPreview(int siteId)
        {
            return SelectStepUpload(siteId, B0101.SITE_CREATE_MODE_PREVIEW);
        }

        /// <summary>
        /// サイト作成モードのジョブスケジュールを取得します
        /// </summary>
        /// <param name="siteId">サイトＩＤ</param>
        /// <param name="siteCreateMode">サイト作成モード</param>
        /// <returns>実行フラグが立っているジョブ（実行順）</returns>
        public B0101UnitingJobSchedulePatternData[] SelectStepUpload(int siteId, string siteCreateMode)
        {
            string strSQL = string.Empty;
            strSQL = strSQL + "select DT_UNITING_JOB_SCHEDULE_PATTERN.TASK_ID, ";
            strSQL = strSQL + "       FILE_PASS, ";
            strSQL = strSQL + "       FILE_NAME ";
            strSQL = strSQL + "from   DT_UNITING_JOB_SCHEDULE_PATTERN INNER JOIN DT_UNITING_JOB_SCHEDULE ";
            strSQL = strSQL + "       ON DT_UNITING_JOB_SCHEDULE_PATTERN.TASK_ID = DT_UNITING_JOB_SCHEDULE.TASK_ID ";
            // SITE_ID, SITE_CREATE_MODE, EXEC_FLG and EXEC_ORDER are unqualified, so each must
            // exist in only one of the joined tables. Any non-zero flag counts as set, so both 1
            // and -1 are selected. A NULL flag is not selected, because NULL <> 0 is not true.
            strSQL = strSQL + "where  SITE_ID = ? ";
            strSQL = strSQL + "and    SITE_CREATE_MODE = ? ";
            strSQL = strSQL + "and    EXEC_FLG <> 0 ";
            // Rows come back in ascending EXEC_ORDER: with schedule orders 2 and 1, the order-1
            // job is first in the array.
            strSQL = strSQL + "order by EXEC_ORDER ";

            log.Debug("strSQL生成");

            OleDbCommand cmdOleDb = new OleDbCommand(strSQL);
            cmdOleDb.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
            cmdOleDb.Parameters.Add(new OleDbParameter("SITE_CREATE_MODE", siteCreateMode));

            log.Debug("SQL実行");
            DataSet retDataSet = _adau.Search(cmdOleDb);
            log.Debug("SQL実行完了");

            // An empty result gives a zero-length array, never null, and ConvString turns a NULL
            // column into an empty string.
            B0101UnitingJobSchedulePatternData[] jobs = new B0101UnitingJobSchedulePatternData[retDataSet.Tables[0].Rows.Count];
            for (int i = 0; i < jobs.Length; i++)
            {
                DataRow _dr = retDataSet.Tables[0].Rows[i];
                jobs[i] = new B0101UnitingJobSchedulePatternData();
                jobs[i].TaskId = AdvanceUtil.ConvString(_dr["TASK_ID"]);
                jobs[i].FilePass = AdvanceUtil.ConvString(_dr["FILE_PASS"]);
                jobs[i].FileName = AdvanceUtil.ConvString(_dr["FILE_NAME"]);
            }

            return jobs;
        }
		#endregion
	}
}
