/*
 * Runs a site's build jobs as a batch and reports progress and the result to a Windows Forms
 * control. The caller first loads the site folder, SSL flag and base URL from the database
 * (SiteInfoSetting), then builds the job list (ReadTaskList). The job list comes from the database
 * for preview and diff uploads, and from an embedded tab-separated resource otherwise. Start
 * prepares the tmp and server folders, then runs Run on a new thread. Run launches each B0102 job
 * asynchronously, and Callback inspects the finished jobs, stops the batch on any failure and
 * posts the final message. Both paths share the counters, the flags and controlLock, and a single
 * parts-data correction pass runs after a successful batch.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.SiteCreated.DAO;
using SHARP.Advance.Win.SiteCreated.Parameter;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// B0101 Class
    /// </summary>
    /// <remarks>統合マクロ生成</remarks>
    public class B0101
    {
        /// <summary>値変更時のコントロールロックオブジェクト</summary>
        protected object controlLock = new object();

        /// <summary>ロールバックフラグ</summary>
        protected bool cancelFlag = false;

        /// <summary>キャンセルフラグ</summary>
        public bool CancelFlag
        {
            get { return cancelFlag; }
            // Only the setter takes the lock on this instance, which is the monitor Cancel also
            // takes. Run and Callback read the flag on other threads and treat it as a signal to
            // kill running jobs and report failure.
            set { lock (this) { cancelFlag = value; } }
        }

        /// <summary>スケジュール表（ジョブ）</summary>
        protected List<B0102> taskList = new List<B0102>();

        /// <summary>スレッド制限数（ライセンスにより変更）</summary>
        protected const int LIMIT_THREAD_NUMBER = 1;

        /// <summary>状態監視割込周期（ms）</summary>
        protected const int TIME_SEELP = 300;

        /// <summary>結合結果Message Text（成功）</summary>
        public const string UNITING_RESULT_MESSAG_SUCCESS = "結合成功";

        /// <summary>結合結果Message Text（失敗）</summary>
        public const string UNITING_RESULT_MESSAG_FAILURE = "結合失敗";

        /// <summary>
        /// Set by Callback when a finished job reports output, error text or a bad exit code, and
        /// by PartsDataCorrection when it fails. Once it is true, Run kills the remaining jobs and
        /// stops launching new ones. It is guarded by its own lock object rather than by this
        /// instance.
        /// </summary>
        private bool _taskErrorFlg = false;
        private object _taskErrorFlgLock = new Object();
        /// <summary>結合エラーフラグ</summary>
        public bool TaskErrorFlg
        {
            get { lock (_taskErrorFlgLock) { return _taskErrorFlg; } }
            set { lock (_taskErrorFlgLock) { _taskErrorFlg = value; } }
        }

        /// <summary>
        /// Index into taskList of the next job Run will launch. When it reaches taskList.Count,
        /// every job has been started, and Callback uses that to decide whether the batch is over.
        /// </summary>
        private int _pc = 0;
        /// <summary>ジョブ実行数カウンタ</summary>
        protected int Pc
        {
            get { lock (this) { return _pc; } }
            set { lock (this) { _pc = value; } }
        }

        /// <summary>
        /// Incremented once by Callback for each finished job. Run divides it by the job count to
        /// get the progress percentage, and waits for it to reach taskList.Count before reporting
        /// the result.
        /// </summary>
        private int completeNumber = 0;
        /// <summary>ジョブ終了数カウンタ</summary>
        public int CompleteNumber
        {
            get { lock (this) { return completeNumber; } }
            set { lock (this) { completeNumber = value; } }
        }

        /// <summary>スレッド制限実装用カウンタ</summary>
        protected int threadNumber;

        /// <summary>
        /// Holds -1 until the constructor stores the real site ID. The database lookups in
        /// SiteInfoSetting, ReadTaskList, EndingJobExec and PartsDataCorrection all use this value.
        /// </summary>
        private int _siteId = -1;
        private object _siteIdLock = new object();
        /// <summary>SiteId</summary>
        public int SiteId
        {
            get { lock (_siteIdLock) { return _siteId; } }
            set { lock (_siteIdLock) { _siteId = value; } }
        }

        // サイトを保存したフォルダのパスを保持するフィールド
        // DBから取得した情報を格納する
        /// <summary>サイトフォルダ名称を保存するためのフィールド</summary>
        protected string siteFolderName = "";

        /// <summary>
        /// Filled by SiteInfoSetting and passed into every B0102 that ReadTaskList creates, so it
        /// must be loaded before the job list is built.
        /// </summary>
        private bool _sslUse = false;

        /// <summary>
        /// サイトにSSLが設定されているかどうか
        /// </summary>
        public bool SslUse
        {
            get { lock (this) { return _sslUse; } }
            set { lock (this) { _sslUse = value; } }
        }

        /// <summary>TMPフォルダ命名Text</summary>
        public const string TMP_FOLDER_NAME = @"\tmp";

        /// <summary>Siteフォルダ命名Text</summary>
        public const string SITE_FOLDER_NAME = @"site\";

        /// <summary>TMPフォルダ名（サーバ用）</summary>
        public const string TMP_FOLDER_NAME_SERVER = @"\server_tmp";

        /// <summary>TMPフォルダ名（サーバ用テスト）</summary>
        public const string TMP_FOLDER_NAME_SERVER_TEST = @"\server_test_tmp";

        /// <summary>REGEX検索文字列（末尾の"SYS\"または"sys\"にマッチ）</summary>
        public const string REGEX_STRING_SYS = @"SYS\\$|sys\\$";

        /// <summary>サーバファイル格納フォルダの名前</summary>
        public const string FOLDER_NAME_SERVER = @"\server";

        /// <summary>サイト作成モード→プレビュー</summary>
        public const string SITE_CREATE_MODE_PREVIEW = "P";

        /// <summary>サイト作成モード→本番</summary>
        public const string SITE_CREATE_MODE_REAL = "R";

        /// <summary>サイト作成モード→テスト</summary>
        public const string SITE_CREATE_MODE_TEST = "T";

        // サイトバージョン確認用のサーバ実行プログラムパス
        private const  string SITE_VERSION_CGI = "cgi-bin/site_version.cgi";

        // テストサイトのパス
        private const string TEST_SITE_PASS = "test_/";

        // パーツマスタデータの要素数
        protected const int PARTS_DATA_DAT_COLUMNS_NUMBER = 5;

        // サーバへのServerCheck用リクエスト通信を受信処理を待つ場合、50ms待つ
        private const int HTTP_REQUEST_RECIVE_WAIT_TIME = 50;

        // サーバへのServerCheck用リクエスト通信のタイムアウトを10秒としている
        private const int HTTP_TIMEOUT = 10000;

        // カスタマイズクラスにアクセスする際の排他的ロックをかけるためのオブジェクト
        private static readonly object syncObject = new object();

        /// <summary>サイトの生成モード</summary>
        protected string siteCreateMode = "";

        /// <summary>実行パス</summary>
        protected string executablePath = "";

        /// <summary>ログ出力パス</summary>
        protected Logging log;

        /// <summary>コールバックコントロール</summary>
        protected Control control;

        /// <summary>プログレスバー値セット デリゲート宣言</summary>
        protected SetVal progressValue;

        /// <summary>結果表示 デリゲート宣言</summary>
        protected SetResultMessageDelegate resultMessag;

        /// <summary>補正メソッドを起動済みであるかを示すフラグ：true：起動済み / false:未起動</summary>
        private bool isCorrection = false;

        /// <summary>補正メソッドが実行中であるかを示すフラグ： true：実行済み / false:未実行</summary>
        private bool isExecCorrection = false;

        /// <summary>
        /// 補正メソッド起動済みフラグのゲッター・セッター
        /// </summary>
        public bool IsCorrection
        {
            get
            {
                return isCorrection;
            }
            set
            {
                isCorrection = value;
            }
        }

        /// <summary>アップロードモードを格納する</summary>
        private string uploadMode = string.Empty;

        /// <summary>
        /// Result of the last server version check. ServerSiteCheckCallback sets it to true only
        /// when the server answered OK with the same version string as the local database. In
        /// diff-upload mode, ReadTaskList reads false as "regenerate everything".
        /// </summary>
        private bool isServerSiteCheckCallback = false;

        /// <summary>
        /// アップロードモードのセッター・ゲッター
        /// 実行クラスから実行モードを取得する
        /// 差分なしでは "ALL_OVERWRIT"
        /// 差分ありでは "UPDATE_OVERWRIT"
        /// </summary>
        public string UploadMode
        {
            get
            {
                return uploadMode;
            }
            set
            {
                uploadMode = value;
            }
        }

        /// <summary>割り込みフラグ</summary>
        private volatile bool isReciveRequest = false;

        /// <summary>初期HTML出力パス</summary>
        protected string htmlInitFolder = string.Empty;

        /// <summary>
        /// 初期HTML出力パスのゲッター・セッター
        /// </summary>
        public string HtmlInitFolder
        {
            get
            {
                return htmlInitFolder;
            }
            set
            {
                htmlInitFolder = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B0101(string executablePath, int siteId, string siteCreateMode)
        {
            // Only stores the arguments. The site folder name, SSL flag and base URL keep their
            // defaults until SiteInfoSetting runs, so paths built before that point have an empty
            // site folder segment.
            this.SiteId = siteId;
            this.log = new Logging(MethodBase.GetCurrentMethod().DeclaringType);
            this.siteCreateMode = siteCreateMode;
            this.executablePath = executablePath;
        }

        /// <summary>
        /// コールバック解決メソッドへのオブジェクト生成用メソッド
        /// </summary>
        /// <param name="vc">コールバックコントロール</param>
        public void SetCallbackControl(Control vc)
        {
            // Run, Callback and PartsDataCorrection dereference this control to marshal progress
            // and message delegates onto its UI thread, so it must be set before Start.
            this.control = vc;
        }

        /// <summary>
        /// メッセージ表示用のデリゲートセット
        /// </summary>
        /// <param name="value">result message</param>
        public void SetResultMessageCallBack(SetResultMessageDelegate value)
        {
            resultMessag = value;
        }

        /// <summary>
        /// プログレスバーセットデリゲートセット用メソッド
        /// </summary>
        /// <param name="value"></param>
        public void SetProgressValueCallBack(SetVal value)
        {
            // 多重起動で限界値をこえてしまう場合、エラーをださせる
            if (System.Diagnostics.Process.GetProcessesByName(
                System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // Another process with the same executable name is already running. The progress
                // delegate is then left unset, and later progress updates invoke nothing useful.
                System.Windows.Forms.MessageBox.Show("多重起動はできません。");
            }
            else
            {
                // Stored only when this is the single running instance of the executable.
                progressValue = value;
            }
        }

        /// <summary>
        /// スケジュール表取得用メソッド
        /// </summary>
        public virtual void ReadTaskList()
        {
            // The list is replaced on every call. CheckTmpFolder calls this method again after
            // resetting the schedule flags, so any earlier list is discarded rather than appended
            // to.
            this.taskList = new List<B0102>();

            // Three sources feed the list. Preview mode reads preview steps from the database.
            // Real or test mode with "UPDATE_OVERWRIT" reads upload steps from the database after
            // a server version check. Every other case reads the embedded resource.
            if (this.siteCreateMode.Equals(SITE_CREATE_MODE_PREVIEW))
            {
                //プレビューモードの場合

                // SQLを実行するクラスをインスタンス化
                B0101UnitingJobSchedulePatternDataAcsess jobSchedulePatternDataAccess
                    = new B0101UnitingJobSchedulePatternDataAcsess();

                // SQLを実行し、プレビュー作成用のジョブスケジュールを取得
                B0101UnitingJobSchedulePatternData[] dataSetJob
                    = jobSchedulePatternDataAccess.SelectStepPreview(SiteId);

                // SQL文の結果を基に、処理対象を取得する
                for (int i = 0; i < dataSetJob.Length; i++)
                {
                    // B0102は、各コントロール（例：画像結合）のランタイムクラスの名前
                    // ジョブのリストにコントロールの処理を登録していく
                    //
                    B0102 job = new B0102(executablePath, SiteId, siteCreateMode, siteFolderName, SslUse);
                    // The job is built with the site folder name and SSL flag as they are now, so
                    // SiteInfoSetting must already have run.
                    job.TaskId = dataSetJob[i].TaskId;
                    // The path is a plain concatenation with no separator added. For example, an
                    // executable path "D:\x\SYS\", a FilePass "tools\" and a FileName "join.exe"
                    // give "D:\x\SYS\tools\join.exe".
                    job.FilePath = executablePath + dataSetJob[i].FilePass + dataSetJob[i].FileName;    // exe置き場 + ファイルネーム

                    this.taskList.Add(job);

                    log.Debug("TaskId =" + job.TaskId);
                    log.Debug("FilePath =" + job.FilePath);
                }

            }
            else if (!this.siteCreateMode.Equals(SITE_CREATE_MODE_PREVIEW)
                && uploadMode == "UPDATE_OVERWRIT")
            {
                // Blocks for up to about ten seconds while pumping window messages, until
                // ServerSiteCheckCallback has recorded whether the server's site version matches
                // the local one.
                this.ServerSiteCheck();
                if (!this.isServerSiteCheckCallback)
                {
                    log.Debug("サーバ上のバージョンがアイスワンのバージョンと異なるか、またはサーバ上のサイトが確認できません。差分生成ではなくすべて生成します。");
                    // On a version mismatch or an unreachable server, every schedule flag for the
                    // site is set. The upload query below then returns all steps instead of only
                    // the changed ones.
                    this.EndingJobExec(true);
                }

                //本番かテストの場合（かつ、差分ありモードの場合にこの処理が実行される）

                // SQLを実行するクラスをインスタンス化
                B0101UnitingJobSchedulePatternDataAcsess jobSchedulePatternDataAcsess
                    = new B0101UnitingJobSchedulePatternDataAcsess();

                // SQLを実行し、処理対象のジョブスケジュールを取得
                B0101UnitingJobSchedulePatternData[] dataSetJob
                    = jobSchedulePatternDataAcsess.SelectStepUpload(SiteId, siteCreateMode);

                // SQL文の結果を基に、処理対象を取得する
                for (int i = 0; i < dataSetJob.Length; i++)
                {
                    // B0102は、各コントロール（例：画像結合）のランタイムクラスの名前
                    // ジョブのリストにコントロールの処理を登録していく
                    //
                    B0102 job = new B0102(executablePath, SiteId, siteCreateMode, siteFolderName, SslUse);
                    job.TaskId = dataSetJob[i].TaskId;
                    job.FilePath = executablePath + dataSetJob[i].FilePass + dataSetJob[i].FileName;    // exe置き場 + ファイルネーム

                    this.taskList.Add(job);

                    log.Debug("TaskId =" + job.TaskId);
                    log.Debug("FilePath =" + job.FilePath);
                }
            }
            else
            {
                // スケジュール表の取得
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The resource is decoded as code page 932 (Shift_JIS). Each line is one job, and
                // the order of the lines is the launch order that Run follows.
                StreamReader reader = new StreamReader(myAssembly.GetManifestResourceStream("SHARP.Advance.Win.SiteCreated.Resources.taskList.txt"), Encoding.GetEncoding(932));

                // スケジュール表の生成
                log.Debug("スケジュール表をDBから取得");    // ログレベルDebug

                string readLine;

                while ((readLine = reader.ReadLine()) != null)
                {
                    B0102 job = new B0102(executablePath, SiteId, siteCreateMode, siteFolderName, SslUse);
                    //split用意
                    string[] value = readLine.Split('\t');

                    // Columns are tab-separated: task ID, folder, file name and the ID of a job
                    // that must finish first. A line with fewer than four fields throws
                    // IndexOutOfRangeException here.
                    job.TaskId = value[0];
                    // exe置き場 + フォルダネーム + ファイルネーム
                    job.FilePath = executablePath + value[1] + value[2];
                    // An empty fourth column means the job has no predecessor to wait for. Run
                    // skips the wait only when this value equals "".
                    job.EndWaitingId = value[3];

                    this.taskList.Add(job);

                    log.Debug("readLine = " + value[1]);  // ログレベルDebug

                    log.Debug("TaskId =" + job.TaskId);
                    log.Debug("FilePath =" + job.FilePath);
                }
                // Closing the reader also closes the resource stream.
                reader.Close();

            }
        }

        /// <summary>
        /// 生成対象のサイトIDよりサイトフォルダ名を取得
        /// サイトを保存したフォルダ名を設定する
        /// </summary>
        public void SiteInfoSetting()
        {
            this.log.Debug("サイトIDからサイトフォルダ名を設定する");

            // DBからサーバーデータを取得するため、データアクセスクラスをインスタンス化する
            B0101ServerDataAccess b0101ServerDataAccess = new B0101ServerDataAccess();

            // Any database failure is logged twice, once as a message and once as the full
            // exception, then rethrown as AdvanceException. The fields are assigned in order, so a
            // failure part-way leaves the earlier ones already updated.
            try
            {

                // DBからサーバーデータを取得する
                b0101ServerDataAccess.Select(this.SiteId);

                // サイトフォルダ名を取得する
                siteFolderName = b0101ServerDataAccess.FolderName;

                // サイトがSSLを使用しているかを取得する
                this.SslUse = b0101ServerDataAccess.SslUse;

                // 初期cachedへのURLを取得する
                this.htmlInitFolder = b0101ServerDataAccess.Url;

            }
            catch (Exception e)
            {

                this.log.Error("サイト情報取得に失敗しました。");

                this.log.Error(e.ToString());

                throw new AdvanceException("サイト情報取得に失敗しました。", e);

            }
        }

        /// <summary>
        /// 開始メソッド
        /// 新規スレッドにて、実行中のマクロの状態監視を行う
        /// </summary>
        public virtual void Start()
        {
            // 実行クラス起動時にtmpフォルダの存在を確認して、結合スケジュールフラグを初期化する
            //　→　ファイルはあるが、スケジュールフラグが立っていないと差分を行ったものだけが更新されないため
            CheckTmpFolder(true);
            // Runs after CheckTmpFolder, which may already have rebuilt the job list. Depending on
            // the upload mode, it either empties the server output folder or deletes it.
            CheckServerFolder();

            log.Debug("スタート");  // ログレベルDebug
            // Run executes on a separate thread. Start returns at once, and progress and the
            // result arrive later through the control's Invoke.
            Thread t = new Thread(new ThreadStart(Run));
            t.Start();
        }

        /// <summary>
        /// 起動制御メソッド
        /// 各プロセスの起動制御を行う
        /// </summary>
        public virtual void Run()
        {
            // ジョブ制御情報とカウンタを初期化する
            Pc = 0;
            // The counters are reset at the start of each run, so a second Run on the same
            // instance starts from job 0 again.
            CompleteNumber = 0;
            threadNumber = 0;

            // ジョブがロールバック（キャンセル）されるか、結合処理がエラーで中断するか、ジョブ制御情報の数が実行数と同じである場合を終了条件としている
            // 起動制御では、終了条件以外の場合、各ジョブの実行中の状態を監視し、ジョブの終了状態を判別して、ジョブのキャンセルやジョブの起動を行う
            while (true)
            {
                // 終了条件の場合
                if (CancelFlag || TaskErrorFlg)
                {
                    // 結合ジョブを全キル
                    AllTaskKill();

                    // This is the only way out of the loop on cancel or error. Running jobs have
                    // just been killed, and the result block below reports failure.
                    break;
                }

                // ジョブのロールバックや結合エラーが発生していない場合

                // ジョブ制御番号がジョブ数を超えた場合,つまりすべてのジョブが起動している場合
                // 最後のジョブの終了を待つ
                if (Pc >= taskList.Count)
                {
                    // Once every job has been started, this waits for completions while still
                    // updating progress. A cancel ends the wait, and the check at the top of the
                    // outer loop kills the running jobs.
                    while (CompleteNumber < taskList.Count && !CancelFlag)
                    {
                        // Once every job has been launched, this loop only polls every 300 ms and
                        // refreshes the progress bar.
                        Thread.Sleep(TIME_SEELP);

                        if (!CancelFlag)
                        {
                            // Progress uses integer division. For example, 3 of 8 jobs complete
                            // gives 300 / 8 = 37. The value is capped at 100, and any exception
                            // from the UI call is discarded so that polling continues.
                            try
                            {
                                // プログレスバー値算出
                                int progress = CompleteNumber * 100 / taskList.Count;
                                if (progress > 100)
                                    progress = 100;

                                // プログレスバーに反映する
                                lock (controlLock)
                                {
                                    // Invoke happens only when the caller is off the UI thread,
                                    // which is always true for this worker thread. controlLock
                                    // serializes these calls with those made by Callback.
                                    if (control.InvokeRequired)
                                        control.Invoke(progressValue, new object[] { progress });
                                }
                            }
                            catch (Exception e)
                            {

                            }
                        }
                    }

                    // 終了処理（キャンセル時は先頭の終了条件でジョブをキルする）
                    if (!CancelFlag)
                        break;

                }
                else
                {
                    // スレッド制限数判定(スレッドの起動は停止するが、プログレス更新処理は止まらない)
                    while (threadNumber >= LIMIT_THREAD_NUMBER && !CancelFlag)
                    {
                        // With LIMIT_THREAD_NUMBER set to 1, this waits until Callback has
                        // decremented threadNumber for the previous job. As a result, jobs run one
                        // at a time.
                        Thread.Sleep(TIME_SEELP);
                    }

                    // 前行程終了待ちが設定されているか判定
                    if (taskList[Pc].EndWaitingId != "")
                    {
                        // Set when the job named in EndWaitingId is found and has not finished
                        // yet. If no job has that ID, there is nothing to wait for and the job
                        // starts immediately.
                        bool cntl = false;

                        // 終了待ちのクラスを検索して実行中であるかを判定
                        for (int i = 0; i < taskList.Count; i++)
                        {
                            // Matching is exact string equality on task IDs, and the first match
                            // decides the outcome.
                            if (taskList[i].TaskId == taskList[Pc].EndWaitingId)
                            {
                                // 終了判定
                                if (taskList[i].FlgEnd == false)
                                {
                                    cntl = true;
                                    break;
                                }
                            }
                        }

                        // 終了待ちのクラスが実行中である場合、始めから状態判定を実行する
                        if (cntl)
                        {
                            // Pc is not advanced here. The outer loop re-enters and checks cancel,
                            // error, the thread limit and the predecessor again, every 300 ms,
                            // until the predecessor ends.
                            Thread.Sleep(TIME_SEELP);

                            continue;
                        }
                    }

                    if (!CancelFlag)
                    {
                        // プログレスバー値算出
                        try
                        {

                            // This is the same integer percentage as in the wait loop above,
                            // capped at 100, and a failed UI call is ignored.
                            int progress = CompleteNumber * 100 / taskList.Count;
                            if (progress > 100)					// 工程の最大は100%
                                progress = 100;

                            // プログレスバーに反映する
                            lock (controlLock)
                            {
                                if (control.InvokeRequired)
                                    control.Invoke(progressValue, new object[] { progress });
                            }

                        }
                        catch (Exception e)
                        {
                        }
                    }

                    // ロールバックや結合エラーの有無判定を行う
                    if (!CancelFlag && !TaskErrorFlg)
                    {
                        // スレッド制限数判定用カウンタインクリメント
                        threadNumber++;

                        // ジョブ起動
                        TaskRun taskrun = new TaskRun(taskList[Pc].Run);

                        this.log.Debug("プロセス起動:" + taskList[Pc].TaskId);
                        // BeginInvoke runs B0102.Run on a thread-pool thread and calls Callback
                        // when it returns. The delegate itself is passed as the async state, so
                        // Callback can call EndInvoke on it.
                        taskrun.BeginInvoke(new AsyncCallback(Callback), taskrun);
                    }

                    if (!CancelFlag)
                    {
                        // プログレスバー値算出
                        try
                        {
                            int progress = CompleteNumber * 100 / taskList.Count;
                            if (progress > 100)					// 工程の最大は100%
                                progress = 100;

                            // プログレスバーに反映する
                            lock (controlLock)
                            {
                                if (control.InvokeRequired)
                                    control.Invoke(progressValue, new object[] { progress });
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    // ジョブ制御番号を更新する
                    Pc = Pc + 1;
                }
            }

            //
            // ジョブ制御情報数の判定と終了処理
            // ジョブが存在しない場合
            //
            if (taskList.Count == 0)
            {
                //
                // プログレスを100にする
                //
                try
                {
                    // With no jobs, the loop above exits at once without computing a percentage,
                    // so that no division by zero can happen. The bar is set straight to 100, and
                    // only if the control still exists.
                    lock (controlLock)
                    {
                        if (control.InvokeRequired && !control.IsDisposed)
                            control.Invoke(progressValue, new object[] { 100 });
                    }
                }
                catch
                {
                }
            }

            //
            // 結果表示
            //
            // 最後のジョブのコールバックの結果表示と排他にし、補正を同時に行わない
            lock (controlLock)
            {
                // Callback can also reach this same reporting step when the last job finishes.
                // Holding controlLock keeps the two reports from overlapping, and the lock can be
                // taken again below because the same thread already holds it.
                try
                {
                    // 結合エラーが発生した場合、またはキャンセルされた場合（補正はせず、成功としない）
                    if (TaskErrorFlg || CancelFlag)
                    {
                        lock (controlLock)
                        {
                            if (control.InvokeRequired)
                            {
                                control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });
                            }
                        }
                    }
                    // 結合結果補正
                    else
                    {
                        // 補正処理は１回実施する
                        if (!isCorrection)
                        {
                            // isCorrection and the guard inside Correction make the correction
                            // pass run at most once, even though both this thread and Callback can
                            // get here. If Correction throws, the catch below swallows it and the
                            // success message is not posted.
                            if (Correction())
                            {
                                isCorrection = true;
                            }
                        }

                        lock (controlLock)
                        {
                            if (control.InvokeRequired)
                            {
                                control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_SUCCESS });
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

        }

        /// <summary>
        /// 終了処理を監視する
        /// </summary>
        /// <param name="ar">ar</param>
        public virtual void Callback(IAsyncResult ar)
        {
            // 終了処理数をカウントする
            CompleteNumber++;

            // スレッド制限判定用カウンタをデクリメントする
            threadNumber--;

            // The lock on this instance only serializes the log write between callbacks running at
            // the same time.
            lock (this)
            {
                log.Debug("プロセス終了");  // ログレベルDebug
            }

            // Becomes true as soon as the scan finds a job still marked running, which means the
            // batch is not yet finished.
            bool cntl = false;

            // ジョブ数分の判定処理
            for (int i = 0; i < taskList.Count; i++)
            {
                // プロセス判定
                if (taskList[i].FlgEnd == true && !CancelFlag)
                {
                    // A finished job counts as failed in this order: any standard output, then any
                    // standard error, then an exit code other than 100. Exit code 100 is the only
                    // success value.
                    // 画面の更新を待つ間も、画面側のキャンセル（このオブジェクトのロック）を妨げないようにする
                    lock (controlLock)
                    {
                        // ジョブが標準出力に出力した場合は全てのタスクを強制終了して処理を終了する
                        if (taskList[i].StdoutString != "")
                        {
                            // ログレベルError
                            log.Error("_taskList[" + i + "].TaskId = " + taskList[i].TaskId);
                            log.Error("_taskList[" + i + "].StdoutString = " + taskList[i].StdoutString);
                            log.Error("_taskList[" + i + "].StderrString = " + taskList[i].StderrString);
                            log.Error("_taskList[" + i + "].ExitCode  = " + (taskList[i].ExitCode).ToString());

                            // Setting the flag stops Run from launching further jobs and sends it
                            // to its kill-and-report exit on its next pass.
                            TaskErrorFlg = true;

                            // Kills every job still marked running, not just the one that failed.
                            AllTaskKill();

                            try
                            {
                                lock (controlLock)
                                {
                                    // The progress bar goes back to 0 before the failure message
                                    // is shown. Exceptions from the UI calls are logged here, and
                                    // only in this branch.
                                    if (control.InvokeRequired)
                                    {
                                        //
                                        // プログレスを0に戻す
                                        //
                                        control.Invoke(progressValue, new object[] { 0 });

                                        //
                                        // 結果表示
                                        //
                                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });
                                    }
                                }
                            }
                            catch (Exception e0)
                            {
                                log.Error("_taskList[" + i + "].TaskId = " + taskList[i].TaskId);
                                log.Error("プログレスバーの更新エラー 3:" + e0.ToString());
                            }
                        }
                        else if (taskList[i].StderrString != "")
                        {
                            // ジョブが標準エラーに出力した場合

                            // ログレベルError
                            log.Error("_taskList[" + i + "].TaskId = " + taskList[i].TaskId);
                            log.Error("_taskList[" + i + "].StderrString = " + taskList[i].StderrString);
                            log.Error("_taskList[" + i + "].ExitCode  = " + (taskList[i].ExitCode).ToString());

                            // Standard error output is checked only when there was no standard
                            // output, so a job that wrote to both is reported through the first
                            // branch.
                            TaskErrorFlg = true;

                            AllTaskKill();

                            try
                            {
                                lock (controlLock)
                                {
                                    if (control.InvokeRequired)
                                    {
                                        //
                                        // プログレスを0に戻す
                                        //
                                        control.Invoke(progressValue, new object[] { 0 });

                                        //
                                        // 結果表示
                                        //
                                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });
                                    }
                                }
                            }
                            catch (Exception e0)
                            {
                            }
                        }
                        else if (taskList[i].ExitCode != 100)
                        {
                            // 結合ツール自体がExitCode100以外を返した場合はタスクをキャンセルして処理を終了する

                            log.Error("_taskList[" + i + "].TaskId = " + taskList[i].TaskId);
                            log.Error("_taskList[" + i + "].StderrString = " + taskList[i].StderrString);
                            log.Error("_taskList[" + i + "].ExitCode  = " + (taskList[i].ExitCode).ToString());

                            // A job with no output is still a failure unless its exit code is
                            // exactly 100. For example, a job that exits with 0 and prints nothing
                            // is treated as failed.
                            TaskErrorFlg = true;

                            AllTaskKill();

                            try
                            {
                                lock (controlLock)
                                {
                                    if (control.InvokeRequired)
                                    {
                                        //
                                        // プログレスを0に戻す
                                        //
                                        control.Invoke(progressValue, new object[] { 0 });

                                        //
                                        // 結果表示
                                        //
                                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });
                                    }
                                }
                            }
                            catch (Exception e0)
                            {
                            }
                        }
                    }
                }

                // This check follows the output checks for the same index. The scan stops at the
                // first running job, so jobs after it are not inspected in this callback.
                if (taskList[i].FlgRun == true)
                {
                    cntl = true;
                    break;
                }
            }

            // 実行中のジョブがなくなったら、後処理を行います。
            if (!cntl && (CancelFlag || Pc >= taskList.Count))
            {
                // When the run ends by cancellation before every job was launched, no result is
                // posted here. Only the progress reset below runs, and Run reports the failure
                // instead.
                if (Pc >= taskList.Count)
                {
                    // 監視スレッドの結果表示と排他にし、補正を同時に行わない
                    lock (controlLock)
                    {
                        try
                        {

                            // キャンセルされた場合も補正はせず、成功としない
                            if (TaskErrorFlg || CancelFlag)
                            {
                                lock (controlLock)
                                {
                                    if (control.InvokeRequired)
                                    {
                                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });
                                    }
                                }
                            }
                            else
                            {
                                // 補正処理は１回実施する
                                if (!isCorrection)
                                {
                                    // This is the same once-only correction as in Run. Whichever
                                    // thread gets controlLock first does the work, and the other
                                    // finds isCorrection, or the guard inside Correction, already
                                    // set.
                                    if (Correction())
                                    {
                                        isCorrection = true;
                                    }
                                }

                                lock (controlLock)
                                {
                                    if (control.InvokeRequired)
                                    {
                                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_SUCCESS });
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }

                try
                {
                    lock (controlLock)
                    {
                        // The bar is reset to 0 after the batch ends, but only if the control has
                        // not been disposed.
                        if (control.InvokeRequired && !control.IsDisposed)
                        {
                            control.Invoke(progressValue, new object[] { 0 });
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }

            // プロセスの終了待ち
            TaskRun taskRun = (TaskRun)ar.AsyncState;
            // EndInvoke finishes the asynchronous call and rethrows any exception that B0102.Run
            // threw, here on the callback thread.
            taskRun.EndInvoke(ar);
        }

        /// <summary>
        /// キャンセル(Rollback)メソッド
        /// 統合処理を中止する
        /// </summary>
        public void Cancel()
        {
            // This only raises the flag. Run notices it on its next poll and kills the running
            // jobs.
            lock (this)
            {
                CancelFlag = true;
            }
        }

        /// <summary>
        /// プロセスキル用のメソッド
        /// </summary>
        protected void AllTaskKill()
        {
            for (int i = 0; i < taskList.Count; i++)
            {
                // Only jobs currently marked as running are killed. Jobs that finished or never
                // started are left alone.
                if (taskList[i].FlgRun == true)
                {
                    taskList[i].kill();
                }
            }
        }

        /// <summary>
        /// TMPフォルダ作成メソッド
        /// 画像結合処理を起動する前に存在しているフォルダを削除して、作成し直す
        /// </summary>
        protected void CreateTmpFolder()
        {
            // サイトのサーバファイル一時退避フォルダのあるフォルダパス
            string siteTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME;

            // The whole tmp tree is removed recursively and then recreated empty. For example,
            // "D:\x\SYS\" with site folder "s1" gives "D:\x\site\s1\tmp".
            if (Directory.Exists(siteTmpFolderName))
            {
                Directory.Delete(siteTmpFolderName, true);
                log.Debug("tmpフォルダが存在するので削除します。");    // ログレベルDebug
                log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug
            }

            // Creation failures come back as AdvanceException from makeTmpDirectory.
            makeTmpDirectory(siteTmpFolderName);
        }

        /// <summary>
        /// tmpディレクトリの作成
        /// </summary>
        /// <param name="siteTmpFolderName"></param>
        protected void makeTmpDirectory(string siteTmpFolderName)
        {
            // tmp フォルダ作成
            try
            {
                // Only the four exception types listed below are wrapped in AdvanceException.
                // Anything else propagates unchanged.
                Directory.CreateDirectory(siteTmpFolderName);
                log.Debug("tmpフォルダを生成しました。"); // ログレベルDebug
            }
            catch (IOException ex)
            {
                log.Error("tmpフォルダを生成に失敗しました。" + ex.ToString());
                throw new AdvanceException("tmpフォルダを生成に失敗しました。", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                log.Error("tmpフォルダを生成に失敗しました。" + ex.ToString());
                throw new AdvanceException("tmpフォルダを生成に失敗しました。", ex);
            }
            catch (ArgumentException ex)
            {
                log.Error("tmpフォルダを生成に失敗しました。" + ex.ToString());
                throw new AdvanceException("tmpフォルダを生成に失敗しました。", ex);
            }
            catch (NotSupportedException ex)
            {
                log.Error("tmpフォルダを生成に失敗しました。" + ex.ToString());
                throw new AdvanceException("tmpフォルダを生成に失敗しました。", ex);
            }
        }

        /// <summary>
        ///  TMPフォルダが存在しない場合は作成する（差分用）
        ///  プレビューモードの場合、引数で結合スケジュールフラグの初期化をしないようにする
        /// </summary>
        protected void CheckTmpFolder(bool errorExecFlg)
        {

            // サイトのサーバファイル一時退避フォルダのあるフォルダパス
            string siteTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME;
            // The regex removes a trailing "SYS\" or "sys\" from the executable path, so the site
            // folder sits beside it. For example, "D:\x\SYS\" with site folder "s1" gives
            // "D:\x\site\s1\server_tmp".
            string serverTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME_SERVER;
            string serverTestTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME_SERVER_TEST;

            // Preview keeps an existing tmp folder as it is. Only a missing tmp folder causes a
            // reset, and only when errorExecFlg is true.
            if (siteCreateMode.Equals(SITE_CREATE_MODE_PREVIEW))
            {
                if (Directory.Exists(siteTmpFolderName))
                {
                    // The schedule flags are left untouched, so a later diff build still relies on
                    // the files already in tmp.
                    return;
                }
                else
                {
                    // プレビューモードでも、フォルダが存在しない場合は結合処理実施後となるので
                    // 処理の都合上結合スケジュールフラグの初期化はできない
                    // 　→　となると程同行から結合されていないファイルがあるため、差分はつねにエラーとなる

                    if (errorExecFlg)
                    {
                        log.Debug("tmpフォルダが存在しないので作成し、実行スケジュールフラグをすべて立てます。");    // ログレベルDebug

                        log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug

                        // The flags are reset before ReadTaskList runs, so a database-backed list
                        // is read with every step flagged.
                        this.EndingJobExec(true);

                        ReadTaskList();

                        makeTmpDirectory(siteTmpFolderName);
                    }
                }
            }
            else if (siteCreateMode == SITE_CREATE_MODE_REAL)
            {
                // A server_tmp left by an earlier real build becomes the new tmp folder, and any
                // stale tmp is deleted first so that the move can succeed.
                if (Directory.Exists(serverTmpFolderName))
                {
                    // 古いフォルダは削除して、フォルダ名を指定のものに変更する

                    // 古い一時作成フォルダの削除
                    if (Directory.Exists(siteTmpFolderName))
                    {
                        Directory.Delete(siteTmpFolderName, true);
                        log.Debug("tmpフォルダが存在するので削除します。");    // ログレベルDebug
                        log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug
                    }

                    // フォルダ名の変更
                    Directory.Move(serverTmpFolderName, siteTmpFolderName);
                }
                else
                {
                    // Without a saved server_tmp, there is no earlier output to diff against.
                    // Every schedule flag is therefore set, the job list is re-read and an empty
                    // tmp folder is created.
                    log.Debug("\\server_tmpフォルダが存在しないので作成し、実行スケジュールフラグをすべて立てます。");    // ログレベルDebug
                    log.Debug("対象パス:" + serverTmpFolderName);    // ログレベルDebug

                    this.EndingJobExec(true);

                    ReadTaskList();

                    // 古い一時作成フォルダの削除
                    if (Directory.Exists(siteTmpFolderName))
                    {
                        Directory.Delete(siteTmpFolderName, true);
                        log.Debug("tmpフォルダが存在するので削除します。");    // ログレベルDebug
                        log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug
                    }

                    makeTmpDirectory(siteTmpFolderName);
                }
            }
            else
            {
                // Any mode other than preview or real, including test, uses server_test_tmp in the
                // same way that the real branch uses server_tmp.
                if (Directory.Exists(serverTestTmpFolderName))
                {
                    // 古いフォルダは削除して、フォルダ名を指定のものに変更する

                    // 古い一時作成フォルダの削除
                    if (Directory.Exists(siteTmpFolderName))
                    {
                        Directory.Delete(siteTmpFolderName, true);
                        log.Debug("tmpフォルダが存在するので削除します。");    // ログレベルDebug
                        log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug
                    }

                    // フォルダ名の変更
                    Directory.Move(serverTestTmpFolderName, siteTmpFolderName);
                }
                else
                {
                    log.Debug("\\server_test_tmpフォルダが存在しないので作成し、実行スケジュールフラグをすべて立てます。");    // ログレベルDebug
                    log.Debug("対象パス:" + serverTestTmpFolderName);    // ログレベルDebug

                    this.EndingJobExec(true);

                    ReadTaskList();

                    // 古い一時作成フォルダの削除
                    if (Directory.Exists(siteTmpFolderName))
                    {
                        Directory.Delete(siteTmpFolderName, true);
                        log.Debug("tmpフォルダが存在するので削除します。");    // ログレベルDebug
                        log.Debug("対象パス:" + siteTmpFolderName);    // ログレベルDebug
                    }

                    makeTmpDirectory(siteTmpFolderName);
                }
            }

        }

        /// <summary>
        /// 作成したフォルダ一式を移動する
        /// </summary>
        public void MoveTmpServer()
        {
            // サイトのサーバファイル一時退避フォルダのあるフォルダパス
            string siteTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME;
            // These are the same three paths as in CheckTmpFolder. This method moves tmp back to
            // the mode's saved name, so the next CheckTmpFolder can restore it.
            string serverTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME_SERVER;
            string serverTestTmpFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName + TMP_FOLDER_NAME_SERVER_TEST;

            if (siteCreateMode == SITE_CREATE_MODE_REAL)
            {

                try
                {
                    // A failed move is only logged at debug level. The next CheckTmpFolder then
                    // finds no server_tmp and rebuilds with every flag set.
                    Directory.Move(siteTmpFolderName, serverTmpFolderName);
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown, so the caller cannot tell whether the move
                    // succeeded.
                    log.Debug(ex);
                }

            }
            else if (siteCreateMode == SITE_CREATE_MODE_TEST)
            {

                try
                {
                    Directory.Move(siteTmpFolderName, serverTestTmpFolderName);
                }
                catch (Exception ex)
                {
                    log.Debug(ex);
                }

            }

        }

        /// <summary>
        /// サーバ配置用ファイルのフォルダ内を削除
        /// </summary>
        private void CheckServerFolder()
        {

            // Preview mode leaves the server folder untouched.
            if (siteCreateMode == SITE_CREATE_MODE_REAL || siteCreateMode == SITE_CREATE_MODE_TEST)
            {

                // サイトのサーバファイル格納フォルダのあるフォルダパス
                string siteServerFolderName = Regex.Replace(executablePath, REGEX_STRING_SYS, "") + SITE_FOLDER_NAME + siteFolderName +
                    FOLDER_NAME_SERVER;

                if (uploadMode == "UPDATE_OVERWRIT")
                {

                    log.Debug("serverフォルダ内のすべてのファイルを削除します。（フォルダ構成は削除しません）");    // ログレベルDebug

                    // A diff upload keeps the folder tree and deletes only the files, recursively.
                    // Any other upload mode deletes the whole server folder.
                    DeleteFileOnly(siteServerFolderName);
                }
                else
                {
                    // すべてのアップロードになる場合はフォルダを削除する
                    DeleteDirectory(siteServerFolderName);
                }
            }

        }

        /// <summary>
        /// 指定したフォルダ／ファイルを指定したディレクトリにコピーする
        /// </summary>
        /// <param name="sourceDirName">
        /// コピーするフォルダ
        /// </param>
        /// <param name="destDirName">
        /// コピー先ディレクトリ
        /// </param>
        public static void CopyDirectory(string sourceDirName, string destDirName)
        {

            //コピー先のディレクトリがなければ作成する
            if (Directory.Exists(destDirName) == false)
            {
                // A newly created destination copies the source folder's attributes. An existing
                // destination keeps its own attributes.
                Directory.CreateDirectory(destDirName);
                System.IO.File.SetAttributes(destDirName,
                    System.IO.File.GetAttributes(sourceDirName));
            }

            // A separator is appended so that file and folder names can be concatenated directly.
            if (destDirName[destDirName.Length - 1] !=
                    System.IO.Path.DirectorySeparatorChar)
                destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;

            //コピー先のディレクトリにファイルをコピー
            string[] files = Directory.GetFiles(sourceDirName);
            // Existing files with the same name are overwritten.
            foreach (string file in files)
                System.IO.File.Copy(file, destDirName +
                    System.IO.Path.GetFileName(file), true);

            //コピー先のディレクトリにフォルダを再帰的にコピー
            string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
            // Recursion mirrors the whole tree. Each subfolder gets the same create, copy and
            // recurse treatment.
            foreach (string dir in dirs)
                CopyDirectory(dir, destDirName + Path.GetFileName(dir));

        }

        /// <summary>
        /// ファイルのみを削除する
        /// </summary>
        /// <param name="sourceDirName"></param>
        public static void DeleteFileOnly(string sourceDirName)
        {

            // Delegates to the overload with a one-element exclusion array.
            string[] exclusions = { string.Empty };
            DeleteFileOnly(sourceDirName, exclusions);

        }

        /// <summary>
        /// ファイルのみを削除する
        /// </summary>
        /// <param name="sourceDirName">サイトフォルダ</param>
        /// <param name="exclusionDirName">
        /// 除去フォルダ（do not delete files in this folder.）
        /// </param>
        public static void DeleteFileOnly(string sourceDirName, string[] exclusionDirName)
        {

            // A missing folder is a silent no-op, at every level of the recursion.
            if (Directory.Exists(sourceDirName) == false)
            {
                return;
            }

            // A folder counts as excluded when an entry equals the DirectoryName of its first
            // file. The comparison is an exact string match, so entries must be full paths in the
            // same form the file system returns.
            string[] exclusionCheckFiles = Directory.GetFiles(sourceDirName);

            bool isDelete = true;

            if (exclusionCheckFiles.Length > 0)
            {

                // Only the first file is used, because every file in a folder has the same
                // DirectoryName.
                System.IO.FileInfo exclusionCheckFileInfo = new System.IO.FileInfo(exclusionCheckFiles[0]);

                string exclusionCheckDifFileinfo = exclusionCheckFileInfo.DirectoryName;

                foreach (string dirInfoName in exclusionDirName)
                {

                    // The first matching entry ends the search. A folder with no files keeps
                    // isDelete true, but has nothing to delete.
                    if (dirInfoName == exclusionCheckDifFileinfo)
                    {
                        isDelete = false;
                        break;
                    }

                }

            }

            // Exclusion covers only the files directly in the matched folder. Its subfolders are
            // still visited below and checked on their own.
            if (isDelete)
            {

                //ディレクトリ内のファイルを削除
                string[] files = Directory.GetFiles(sourceDirName);
                foreach (string file in files)
                {

                    DeleteFile(file);

                }

            }

            //サブフォルダを再帰的に処理
            string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
            // Folders are never removed, so the tree structure survives even when every file is
            // gone.
            foreach (string dir in dirs)
            {

                DeleteFileOnly(dir, exclusionDirName);

            }

        }

        /// <summary>
        /// 指定したファイルを削除する
        /// </summary>
        /// <param name="stFilePath">削除したいファイルのフルパス</param>
        public static void DeleteFile(string stFilePath)
        {
            // A missing file is ignored.
            System.IO.FileInfo tFileInfo = new System.IO.FileInfo(stFilePath);

            //ファイルが存在しているか
            if (tFileInfo.Exists)
            {
                //読み取り専用ファイルは削除できないため、これを解除する
                if ((tFileInfo.Attributes & System.IO.FileAttributes.ReadOnly)
                    == System.IO.FileAttributes.ReadOnly)
                {
                    // Clearing the read-only bit first lets FileInfo.Delete remove the file.
                    tFileInfo.Attributes = System.IO.FileAttributes.Normal;
                }

                //ファイルを削除する
                tFileInfo.Delete();
            }
        }

        /// <summary>
        /// 指定したディレクトリを削除する
        /// </summary>
        /// <param name="stDirPath">削除したいディレクトリのフルパス</param>
        public static void DeleteDirectory(string stDirPath)
        {
            //DirectoryInfoオブジェクトの作成
            if (System.IO.Directory.Exists(stDirPath))
            {
                // A missing path is a silent no-op.
                DeleteDirectory(new System.IO.DirectoryInfo(stDirPath));
            }
        }

        /// <summary>
        /// ディレクトリを削除する
        /// </summary>
        /// <param name="hDirectoryInfo">System.IO.DirectoryInfo</param>
        public static void DeleteDirectory(System.IO.DirectoryInfo hDirectoryInfo)
        {
            //すべてのフォルダ・ファイルを削除
            System.IO.FileInfo tFileInfo;
            System.IO.DirectoryInfo tDI;

            //フォルダのなかのファイルの読み取り専用属性をすべて解除する
            System.IO.FileInfo[] arrFi = hDirectoryInfo.GetFiles();
            // Read-only attributes are cleared first, so that the recursive delete below can
            // remove these files.
            for (int i = 0; i < arrFi.Length; i++)
            {
                tFileInfo = arrFi[i];

                //読み取り専用ファイルは削除できないためこれを解除する
                if ((tFileInfo.Attributes & System.IO.FileAttributes.ReadOnly)
                    == System.IO.FileAttributes.ReadOnly)
                {
                    tFileInfo.Attributes = System.IO.FileAttributes.Normal;
                }
            }

            //フォルダの中のサブフォルダを丸ごと削除する
            System.IO.DirectoryInfo[] arrDi = hDirectoryInfo.GetDirectories();
            // Each subfolder is handled recursively, so files nested at any depth have their
            // read-only bits cleared before their folder is deleted.
            for (int i = 0; i < arrDi.Length; i++)
            {
                tDI = arrDi[i];
                DeleteDirectory(tDI);
            }

            // 削除したいフォルダが読み取り専用の場合は属性を変更
            if ((hDirectoryInfo.Attributes & System.IO.FileAttributes.ReadOnly)
                    == System.IO.FileAttributes.ReadOnly)
            {
                // Setting the attributes to Directory alone clears the read-only bit on the folder
                // itself.
                hDirectoryInfo.Attributes = System.IO.FileAttributes.Directory;
            }

            //フォルダを根こそぎ削除
            hDirectoryInfo.Delete(true);
        }

        /// <summary>
        /// 生成したサイトフォルダのファイルを格納している領域に完了スケジュールフラグを設定する
        /// </summary>
        /// <param name="execFlg"></param>
        public void EndingJobExec(bool execFlg)
        {
            // Sets the completion schedule flag for every step of this site in the current mode to
            // execFlg. With true, as every caller here passes, the next diff build regenerates
            // everything.
            B0101UnitingJobScheduleDataAcsess jobScheduleDataAcsess = new B0101UnitingJobScheduleDataAcsess();
            jobScheduleDataAcsess.AllExecFlg(SiteId, execFlg, siteCreateMode);
            return;
        }

        /// <summary>
        /// パーツマスタデータ補正処理
        /// </summary>
        private bool Correction()
        {
            // Returns true only if the parts data file was actually rewritten.
            bool isExec = false;

            // 画像パーツ及びユーザ追加パーツ
            if (!isExecCorrection)
            {
                // Set before any work is done, so every later call returns false at once, even if
                // this pass finds nothing to correct or throws.
                isExecCorrection = true;

                // Preview builds skip the correction, and Correction then returns false.
                if (!siteCreateMode.Equals(B0101.SITE_CREATE_MODE_PREVIEW))
                {
                    // プレビュー以外(本番・テストモード)の場合

                    if (PartsDataCorrection())
                    {
                        isExec = true;
                    }

                }
            }

            return isExec;
        }

        /// <summary>
        /// パーツマスタデータ補正処理(個別)
        /// </summary>
        /// <returns>true:補正をし、s2pからのコピーが必要 / false:s2pからのコピー不要</returns>
        private bool PartsDataCorrection()
        {
            bool isCorrect = false;

            // パーツ割り当てファイルから、存在しないページIDを削除する
            FileStream fs = null;

            string dataLine = string.Empty;

            string[] partsData;

            StreamReader sReader = null;

            StreamWriter sWriter = null;

            StringBuilder dataString = new StringBuilder();

            // サイトからページIDを取得する
            B0101PageDataAcsess pdAcsess = new B0101PageDataAcsess();
            // The page IDs that currently exist for the site. Parts assigned to any other page ID
            // are dropped from the file below.
            string[] pageIDArray = pdAcsess.SelectPageID(this.SiteId);

            // パーツマスタ割り当て情報ファイル作成
            string partsDataFilePath = this.executablePath + "../site\\" + siteFolderName + @"\server\www\cgi-bin\parts_data.cgi";

            // A missing parts data file is not an error, and the method returns false.
            if (File.Exists(partsDataFilePath))
            {
                try
                {
                    // The file is read as code page 932 (Shift_JIS). Closing the reader in finally
                    // also closes this stream.
                    fs = new FileStream(partsDataFilePath, FileMode.Open);

                    sReader = new StreamReader(fs, Encoding.GetEncoding(932));

                    // partsID、必要ならpageID、必要なら機能ID

                    // parts_dadaファイルを１行読む
                    while ((dataLine = sReader.ReadLine()) != null)
                    {

                        // A line without tabs, including an empty line, splits into one field and
                        // is dropped silently as malformed. For example, the line "P9" is dropped.
                        partsData = dataLine.Split('\t');

                        if (partsData.Length == 1)
                        {
                            isCorrect = true;

                            log.Warn("行データ[" + dataLine + "]は不正なデータであるため、parts_data.cgiから対象の行を削除しました。");

                            // 不正な行データは作り直しファイルに書かず、エラーログを出して処理を続行する
                            continue;
                        }

                        // A line that is neither a single field nor exactly five fields aborts the
                        // whole correction. For example, a three-column line throws, and the catch
                        // below marks the batch as failed.
                        if (partsData.Length != B0101.PARTS_DATA_DAT_COLUMNS_NUMBER)
                        {

                            log.Error("行データ[" + dataLine + "]はカラム数が" + B0101.PARTS_DATA_DAT_COLUMNS_NUMBER
                                + "とことなり、" + partsData.Length + "カラムなので不正なデータです。");

                            throw new Exception();

                        }

                        // ページID指定があるパーツの場合
                        if (partsData[1].Equals("") == false)
                        {

                            // パーツがアサインされているページIDが存在しない場合
                            if (ExistPageID(partsData[1], pageIDArray) == false)
                            {
                                // The line is omitted from dataString and marked for rewrite. For
                                // example, "P1\t7\ta\tb\tc" is dropped when "7" is not one of the
                                // site's page IDs.
                                isCorrect = true;
                                log.Warn("ページID=" + partsData[1] + " は、ページ種別が「ページ」ではないため、parts_data.cgiからパーツID="
                                                                                                                + partsData[0] + " を削除しました。");
                            }
                            else
                            {
                                // パーツがアサインされているページIDが存在する場合は、次ファイルに書き出す
                                dataString.Append(dataLine + "\n");
                            }

                        }
                        else
                        {
                            // ページID指定が無い場合は、事前に作られているpagedataにパーツが紐付けられているパーツなので、次ファイルに書き出す

                            dataString.Append(dataLine + "\n");
                        }

                    }

                }
                catch (Exception e)
                {

                    // Read or format errors set the error flag, post the failure message and
                    // rethrow. Run and Callback swallow that exception, so their success message
                    // is skipped.
                    log.Error("パーツマスタデータ補正処理の検証中にエラーが発生しました");

                    log.Debug(e.ToString());

                    // エラーダイアログ表示処理
                    TaskErrorFlg = true;
                    control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });

                    throw new AdvanceException("パーツマスタデータ補正処理の補正中にエラーが発生しました。", e);

                }
                finally
                {
                    if (sReader != null)
                    {
                        sReader.Close();
                    }
                }

                // The file is rewritten only if at least one line was dropped. All kept lines are
                // joined with "\n" line endings.
                if (isCorrect)
                {
                    try
                    {

                        // FileMode.Create truncates the existing file, so the file then holds only
                        // the lines kept in dataString.
                        fs = new FileStream(partsDataFilePath, FileMode.Create);

                        sWriter = new StreamWriter(fs, Encoding.GetEncoding(932));

                        // 作り直したテキストファイルを生成する
                        sWriter.Write(dataString.ToString());

                    }
                    catch (Exception e)
                    {

                        log.Error("パーツマスタデータ補正処理の補正中にエラーが発生しました");

                        log.Debug(e.ToString());

                        // エラーダイアログ表示処理
                        TaskErrorFlg = true;
                        control.Invoke(resultMessag, new object[] { UNITING_RESULT_MESSAG_FAILURE });

                        throw new AdvanceException("パーツマスタデータ補正処理の補正中のファイル出力中にエラーが発生しました。", e);

                    }
                    finally
                    {
                        if (sWriter != null)
                        {
                            sWriter.Close();
                        }
                    }
                }
            }

            // Callers set isCorrection to true only when this returns true.
            return isCorrect;

        }

        /// <summary>
        /// Linear search with exact string equality. An empty pageIDArray never finds anything.
        /// </summary>
        private bool ExistPageID(string pageID, string[] pageIDArray)
        {

            bool find = false;

            for (int i = 0; i < pageIDArray.Length; i++)
            {

                if (pageIDArray[i] == pageID)
                {
                    find = true;

                    break;

                }

            }

            return find;

        }

        /// <summary>
        /// ServerCheck用リクエスト
        /// </summary>
        private bool ServerSiteCheck()
        {
            // Asks the server for its site version so that ReadTaskList can decide between a diff
            // build and a full build.
            HttpWebStream httpWebConsumerStream = new HttpWebStream();

            string reqChecked = this.htmlInitFolder;

            // Real mode checks the site root. Every other mode checks the "test_/" sub-path, so
            // the URL becomes base + "/test_/cgi-bin/site_version.cgi".
            if (siteCreateMode == SITE_CREATE_MODE_REAL)
            {
                reqChecked += "/" + SITE_VERSION_CGI;
            }
            else
            {
                reqChecked += "/" + TEST_SITE_PASS + SITE_VERSION_CGI;
            }

            // The result arrives on ServerSiteCheckCallback, which records the match in
            // isServerSiteCheckCallback and then sets isReciveRequest.
            httpWebConsumerStream.SendRequest(reqChecked,
                new HttpWebStream.ResultRequestDelegate(ServerSiteCheckCallback));

            // コールバックの通知を受けるまで、タイムアウトになるまで待つ
            for (int i = 0; !this.isReciveRequest; i++)
            {
                // Polling stops once 50 × i exceeds 10000, that is at i = 201, after about ten
                // seconds of 50 ms sleeps.
                if ((HTTP_REQUEST_RECIVE_WAIT_TIME * i) > HTTP_TIMEOUT)
                {
                    break;
                }

                Thread.Sleep(HTTP_REQUEST_RECIVE_WAIT_TIME);
                Application.DoEvents();
            }

            // Returns true in every case. The actual outcome is read from
            // isServerSiteCheckCallback.
            return true;
        }

        /// <summary>
        /// ServerCheck用リクエストのコールバックメソッド
        /// </summary>
        /// <param name="result">リクエスト結果を格納したResultRequestStateデリゲート</param>
        private void ServerSiteCheckCallback(ResultRequestState result)
        {
            try
            {
                // The result starts as false, so a failed request, a non-OK status or an exception
                // all leave it false.
                this.isServerSiteCheckCallback = false;

                log.Debug("リクエスト結果を確認:" + result.IsRequestComplete);

                if (result.IsRequestComplete)
                {
                    if (result.StatusCode == HttpStatusCode.NotFound)
                    {
                        this.isServerSiteCheckCallback = false;
                    }
                    else if (result.StatusCode == HttpStatusCode.OK)
                    {
                        B0101VersionDataAccess b0101VersionDataAccess = new B0101VersionDataAccess();
                        // Only the first row of the result is compared with the server's answer.
                        DataSet verResult = b0101VersionDataAccess.SelectSiteVersion(B0101VersionDataAccess.SITE_ORDER_ID);

                        if (verResult.Tables[0].Rows.Count > 0)
                        {
                            DataRow verRow = verResult.Tables[0].Rows[0];

                            string major = AdvanceUtil.ConvString(verRow[B0101VersionDataAccess.COLUMN_MAJOR_VERSION]);
                            string minor = AdvanceUtil.ConvString(verRow[B0101VersionDataAccess.COLUMN_MINOR_VERSION]);
                            string release = AdvanceUtil.ConvString(verRow[B0101VersionDataAccess.COLUMN_RELEASE_VERSION]);
                            // The version is built as "major.minor.release". For example, the
                            // values 2, 1 and 5 give "2.1.5", which matches a server reply of
                            // "2.1.5\n" after Trim.
                            string www_Ver = major + "." + minor + "." + release;

                            log.Debug("バージョンチェック　サーバ:" + result.RequestDataString.Trim() + "   アイスワン:" + www_Ver);

                            // Any other reply, including extra text or a different version, leaves
                            // the result false and forces a full build.
                            if (result.RequestDataString.Trim() == www_Ver)
                            {
                                this.isServerSiteCheckCallback = true;
                            }
                        }
                    }
                }
                else
                {
                    if (result.StatusCode == HttpStatusCode.NotFound)
                    {
                        this.isServerSiteCheckCallback = false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex.Message);
            }
            finally
            {
                // 受信済みを通知する
                lock (syncObject)
                {
                    // Set in finally, so the waiting loop in ServerSiteCheck ends even when this
                    // callback throws.
                    this.isReciveRequest = true;
                }
            }
        }
    }
}
