/*
 * Runs a Perl script as a child process and captures its output. The script gets a fixed
 * positional argument list built from the constructor values and the FilePath and Argument
 * properties. Run blocks its thread until the child exits, then stores stdout, stderr and the exit
 * code in properties. FlgRun, FlgEnd and SiteId are read and written under lock(this), so another
 * thread can poll progress while Run is blocked. kill may be called from such a thread to end the
 * child early. With the three-argument constructor, the folder name and created-site path stay
 * empty and SSL is off when Run builds the arguments.
 */
using System;

using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    ///  外部プロセスにて実行するクラス 
    /// </summary>
    public class B0102
	{
		public const int DB_TRUE = -1;
		public const int DB_FALSE = 0;
		public const string CGI_PASS = "/cgi-bin";
		/// <summary>
		/// Passed as the last script argument, chosen from sslUse.
		/// </summary>
		public const string SSL_USE_TRUE = "1";
		public const string SSL_USE_FALSE = "0";

		#region 変数
		protected string executablePath = string.Empty;
		/// <summary>
		/// Set only by the constructors and passed to the script unchanged.
		/// </summary>
		protected string siteCreateMode = "";
		protected string siteFolderName = "";
		protected string siteCreatedName = "";
        protected bool sslUse = false;
		/// <summary>
		/// Assigned in Run and never cleared, so it still refers to the closed process after Run
		/// returns.
		/// </summary>
		protected System.Diagnostics.Process process;

		//ロギング
		protected Logging log;

        /// <summary>
        /// No directory is given, so the executable is found through the system search path when
        /// the process starts.
        /// </summary>
        protected const string PERL_EXE = "perl.exe";
        public static string TMP_PASS = "\\tmp";
        public static string WWW_PASS = "\\www";
        public static string SSL_PASS = "\\ssl";

		#endregion

		#region プロパティ
		public string TaskId
		{
			get{return _taskId;}
			set{_taskId = value;}
		}
		private string _taskId = string.Empty;

		public string FilePath
		{
			get{return _filePath;}
			set{_filePath = value;}
		}
		private string _filePath = string.Empty;

		public string Argument
		{
			get{return _argument;}
			set{_argument = value;}
		}
		private string _argument = string.Empty;

		public string StdoutString
		{
			get{return _stdoutString;}
			set{_stdoutString = value;}
		}
		private string _stdoutString = string.Empty;

		public string StderrString
		{
			get{return _stderrString;}
			set{_stderrString = value;}
		}
		private string _stderrString = string.Empty;

		public int ExitCode
		{
			get{return _exitCode;}
			set{_exitCode = value;}
		}
		private int _exitCode = 0;

		/// <summary>
		/// True from just before the process starts until Run finishes its cleanup. If
		/// Process.Start throws, it stays true and FlgEnd stays false.
		/// </summary>
		public bool FlgRun
		{
			get{lock(this){return _flgRun;}}
			set{lock(this){_flgRun = value;}}
		}
		private bool _flgRun = false;

		/// <summary>
		/// Only ever set to true, at the very end of Run. Nothing in this class resets it, so an
		/// instance signals completion once.
		/// </summary>
		public bool FlgEnd
		{
			get{lock(this){return _flgEnd;}}
			set{lock(this){_flgEnd = value;}}
		}
		private bool _flgEnd = false;

		public string EndWaitingId
		{
			get{return _endWaitingId;}
			set{_endWaitingId = value;}
		}
		private string _endWaitingId = string.Empty;

        public int SiteId
        {
            get { lock (this) { return _siteId; } }
            set { lock (this) { _siteId = value; } }
        }
        /// <summary>
        /// -1 until a constructor sets it.
        /// </summary>
        private int _siteId = -1;

        public string ExecutablePath
        {
            get { return executablePath; }
            set { executablePath = value; }
        }
        #endregion

		#region 初期化
		/// <summary>
		/// 初期化します。
		/// </summary>
		/// <param name="executablePath">実行ルート</param>
		/// <param name="siteId">サイトID</param>
		public B0102(string executablePath, int siteId, string siteCreateMode)
		{
			this.SiteId = siteId;
			this.ExecutablePath  = executablePath;
			this.siteCreateMode = siteCreateMode;

			// 呼出しメソッド名を取得し、ロギングオブジェクトを取得する
			log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		}

        /// <summary>
        /// 初期化します。
        /// </summary>
        /// <param name="executablePath">実行ルート</param>
        /// <param name="siteId">サイトID</param>
        /// <param name="siteFolderName">作成先進行ルート</param>
        /// <param name="sslUse">ssl利用有無</param>
		public B0102(string executablePath, int siteId, string siteCreateMode
            ,string siteFolderName, bool sslUse)
		{
			this.SiteId = siteId;
			this.ExecutablePath  = executablePath;
			this.siteCreateMode = siteCreateMode;
            this.siteFolderName = siteFolderName;
			// Removes a trailing "SYS\" or "sys\" (only those two casings) from the executable
			// path. For example, "C:\site\SYS\" becomes "C:\site\". A path without that ending is
			// kept as is.
			this.siteCreatedName = System.Text.RegularExpressions.Regex.Replace(executablePath, "SYS\\\\$|sys\\\\$", "");
			this.sslUse = sslUse;

			// 呼出しメソッド名を取得し、ロギングオブジェクトを取得する
			log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		}
        #endregion
        #region 実処理
		/// <summary>
		/// Builds the start info, starts the child, reads both output streams to the end, and then
		/// waits for exit. It blocks the caller throughout and sets FlgEnd last, so a poller that
		/// sees FlgEnd true can read the output properties.
		/// </summary>
		public virtual void Run()
		{
			System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
			psi.FileName = PERL_EXE;
			string useSsl = string.Empty;
			if (sslUse)
			{
				useSsl = SSL_USE_TRUE;
			}
			else
			{
				useSsl = SSL_USE_FALSE;
			}
			// Argument order is: quoted script path, Argument, quoted ExecutablePath followed by a
			// backslash, SiteId, mode, "/cgi-bin", folder name, quoted siteCreatedName followed by
			// a backslash, and the SSL flag. Argument and the folder name are not quoted, so any
			// spaces in them split them into separate arguments.
			psi.Arguments = 
				"\"" + this.FilePath + "\" " + this.Argument + 
				" \"" + this.ExecutablePath + "\\\" " + this.SiteId + 
				" " + this.siteCreateMode +
				" " + CGI_PASS +
                " " + this.siteFolderName +
				" \"" + this.siteCreatedName + "\\\" " + useSsl;
			
            // Logs the same argument text while holding the same monitor as the flag properties.
            lock (this)
			{
				log.Debug("Arguments : " + 
				"\"" + this.FilePath + "\" " + this.Argument + 
				" \"" + this.ExecutablePath + "\\\" " + this.SiteId + 
				" " + this.siteCreateMode +
				" " + CGI_PASS +
                " " + this.siteFolderName +
				" \"" + this.siteCreatedName + "\\\" " + useSsl);
			}
			psi.CreateNoWindow = true;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			// Redirecting the streams requires UseShellExecute to be false.
			psi.UseShellExecute = false;
			psi.ErrorDialog = false;
			// Gives the child an extra environment variable alongside the inherited ones.
			psi.EnvironmentVariables.Add("AdvanceAppName","ais1");
			this.FlgRun = true;
			// プロセスを起動する
			process = System.Diagnostics.Process.Start(psi);

			// 標準エラーは標準出力と並行して読み込む（スクリプトが標準エラーのパイプを満たしても
			// 双方のプロセスが待ち合わせにならないようにする）
			System.Threading.Tasks.Task<string> stderrRead = process.StandardError.ReadToEndAsync();
			// Read synchronously on this thread while stderr drains in the background. It returns
			// only when the child closes its stdout.
			this.StdoutString = process.StandardOutput.ReadToEnd();

			// Only the stderr result, the wait and the exit code are guarded here. An exception
			// from Process.Start or from the stdout read leaves Run before the flags are updated.
			try
			{
				// Blocks until stderr is fully read. A failure of that read arrives as an
				// AggregateException and is caught below.
				this.StderrString = stderrRead.Result;

				// プロセスが終了するまで待機する
				process.WaitForExit();

				// プロセスの実行結果を取得する
				this.ExitCode = process.ExitCode;

			}
			catch (Exception ex)
			{
				// On failure, the stack trace replaces any stderr text and -1 marks the exit code.
				this.StderrString = ex.StackTrace;
				this.ExitCode = -1;
			}

			process.Close();
			process.Dispose();

			this.FlgRun = false;
			// Set after FlgRun is cleared, so FlgRun false together with FlgEnd true means the
			// results are in place.
			this.FlgEnd = true;
		}

        /// <summary>
        /// 指定されたプロセスをkillする
        /// </summary>
        public void kill()
		{
			// プロセスの後始末（Close・Dispose）は出力を読み込んでいるRunで行う
			// Runの終了間際で既にプロセスが終了・破棄されている場合は何もしない
			if(process != null)
			{
				try
				{
					// Throws InvalidOperationException if the process has already exited, and that
					// case is ignored. Other exceptions from Kill propagate to the caller.
					process.Kill();
				}
				catch (InvalidOperationException)
				{
				}
			}
        }
        #endregion
    }
}
