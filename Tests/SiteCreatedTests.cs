/*
 * Runs B0101 behind B0101Form the way the program does, against a fresh TestDatabase. Its folder
 * holds SYS, with scripts copied from the test output, and site/shop for generated files. Each
 * test seeds the server row, the version and the job schedule, then writes files under the site
 * folder. It then starts a mode with an upload mode and pumps the message loop until lblResult
 * shows text or the form is gone. Finally it checks the returned text, the files left in tmp,
 * server and the kept folders, and the EXEC_FLG values. The partial-upload test answers the
 * version request with a local HttpListener, and the cancel tests press btnCancel while a perl job
 * runs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SHARP.Advance.Win.SiteCreated;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Site creation as the SiteCreated program runs it: B0101 behind B0101Form, on a folder tree
    /// root/SYS (with the stand-in scripts) and root/site/shop, with perl.exe from stubs/ on the PATH.
    /// </summary>
    public class SiteCreatedTests : IDisposable
    {
        /// <summary>
        /// Used for every seeded row and passed to B0101, so every query concerns this one site.
        /// </summary>
        private const int SITE_ID = 1;
        private const string SUCCESS = B0101.UNITING_RESULT_MESSAG_SUCCESS;
        private const string FAILURE = B0101.UNITING_RESULT_MESSAG_FAILURE;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and
        /// database, removed in Dispose.
        /// </summary>
        private readonly TestDatabase db = new TestDatabase();
        private readonly string sys;
        private readonly string site;

        public SiteCreatedTests()
        {
            sys = Path.Combine(db.Folder, "SYS");
            site = Path.Combine(db.Folder, "site", "shop");
            B0101.CopyDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "script"), Path.Combine(sys, "script"));
            db.Execute("INSERT INTO DT_SERVER (SITE_ID, FOLDER_NAME, URL, SSL_USE) VALUES (?, 'shop', '', 0)", SITE_ID);
            // The last three numbers form the version that a server answer of "3.2.15" matches in
            // the partial-upload test.
            db.Execute("INSERT INTO DT_VERSION VALUES (1, 3, 2, 15)");
            // The cross join gives every task in DT_UNITING_JOB_SCHEDULE_PATTERN one row for each
            // of the modes P, R and T, all with EXEC_FLG 0; for example, two tasks give six rows.
            // Tests switch flags on afterwards with SetFlags.
            db.Execute("INSERT INTO DT_UNITING_JOB_SCHEDULE SELECT ?, MODE, TASK_ID, 0 FROM DT_UNITING_JOB_SCHEDULE_PATTERN, "
                + "(SELECT 'P' AS MODE UNION SELECT 'R' UNION SELECT 'T')", SITE_ID);
        }

        public void Dispose()
        {
            db.Dispose();
        }

        #region helpers
        /// <summary>Starts B0101 as Program.Main does and waits for its last result message (or for the form to close).</summary>
        private string Run(string mode, string uploadMode, Action<Form> whileRunning = null)
        {
            // B0101 gets the SYS path with backslashes and a trailing backslash whatever the local
            // separator, matching backslash folders such as 'script\\' in the job table.
            B0101 b0101 = new B0101(sys.Replace(Path.DirectorySeparatorChar, '\\') + "\\", SITE_ID, mode);
            b0101.SiteInfoSetting();
            using (B0101Form form = new B0101Form(b0101, uploadMode))
            {
                form.Show();
                Control result = form.Controls["lblResult"];
                // The callback runs on the UI thread after Show and before the wait, so it can
                // pump, block or click as a user would.
                if (whileRunning != null)
                {
                    whileRunning(form);
                }
                // Returns early once the label has text or a cancel has disposed the form. After
                // 30 s the caller gets whatever the label holds, and its assert fails.
                Pump(() => result.Text != "" || form.IsDisposed, 30000);
                // Both the monitor thread and the last job's callback report the result.
                Pump(() => false, 1000);
                return result.Text;
            }
        }

        private static void Pump(Func<bool> done, int milliseconds)
        {
            // done is tested before each round, so a condition that is already true returns
            // without pumping. Pump(() => false, n) just keeps the loop running for n ms, letting
            // background work post its results.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private string SitePath(string path)
        {
            return Path.Combine(site, path);
        }

        private void WriteFile(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SitePath(path)));
            // Files are written in code page 932, the encoding the tests use to read
            // parts_data.cgi back.
            File.WriteAllText(SitePath(path), text, Encoding.GetEncoding(932));
        }

        private void SetFlags(string mode, int page, int publish)
        {
            // page sets T01 and publish sets T02 for one mode; the other tasks keep their flags.
            db.Execute("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = ? WHERE SITE_CREATE_MODE = ? AND TASK_ID = 'T01'", page, mode);
            db.Execute("UPDATE DT_UNITING_JOB_SCHEDULE SET EXEC_FLG = ? WHERE SITE_CREATE_MODE = ? AND TASK_ID = 'T02'", publish, mode);
        }

        /// <summary>Puts a test script first in the schedule of preview mode.</summary>
        private void AddPreviewJob(string perl)
        {
            File.WriteAllText(Path.Combine(sys, "script", "test.pl"), perl);
            // The script is placed in SYS/script, which the pattern row names as 'script\\'.
            db.Execute("INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN VALUES ('T00', 'script\\', 'test.pl', 0)");
            db.Execute("INSERT INTO DT_UNITING_JOB_SCHEDULE VALUES (?, 'P', 'T00', 1)", SITE_ID);
            // The page task runs after the test script and the publishing task does not, so an
            // index.html in tmp shows that the page task ran.
            SetFlags("P", 1, 0);
            Directory.CreateDirectory(SitePath("tmp"));
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port. The listener stops at once, so HttpListener
            // can take the port, or it stays closed for the no-server case.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
        #endregion

        [Theory]
        [InlineData("R", "server_tmp")]
        [InlineData("T", "server_test_tmp")]
        public void FullGenerationRunsTheTaskListAndKeepsItsOutputForTheNextRun(string mode, string kept)
        {
            // ALL_OVERWRIT regenerates everything: the page lands in server and a copy stays in
            // this mode's kept folder.
            Assert.Equal(SUCCESS, Run(mode, "ALL_OVERWRIT"));

            Assert.Contains("site 1", File.ReadAllText(SitePath("server/www/index.html")));
            Assert.True(File.Exists(SitePath(kept + "/www/index.html")));
            // tmp is only a working folder for these modes and is gone after success.
            Assert.False(Directory.Exists(SitePath("tmp")));

            // The kept output comes back as tmp, so the publishing job sends it again.
            WriteFile(kept + "/www/kept.html", "kept");
            Assert.Equal(SUCCESS, Run(mode, "ALL_OVERWRIT"));
            Assert.True(File.Exists(SitePath("server/www/kept.html")));
        }

        [Fact]
        public void PreviewRunsTheScheduledJobsAndKeepsTheTmpFolder()
        {
            // Only the page task is flagged. old.html shows that preview adds to tmp rather than
            // clearing it, and no server folder is made.
            SetFlags("P", 1, 0);
            WriteFile("tmp/www/old.html", "old");

            Assert.Equal(SUCCESS, Run("P", ""));

            Assert.True(File.Exists(SitePath("tmp/www/index.html")));
            Assert.True(File.Exists(SitePath("tmp/www/old.html")));
            Assert.False(Directory.Exists(SitePath("server")));
        }

        /// <summary>
        /// The same version runs only the flagged page task, so nothing is published to server. A
        /// different version, a 404 and a refused connection all run every task.
        /// </summary>
        [Theory]
        [InlineData("3.2.15", false)]
        [InlineData("3.2.14", true)]
        [InlineData(null, true)]
        [InlineData("no server", true)]
        public void PartialUploadRunsOnlyFlaggedJobsWhenTheServerHasTheSameVersion(string serverVersion, bool allJobs)
        {
            int port = FreePort();
            // The version is requested from this URL.
            db.Execute("UPDATE DT_SERVER SET URL = ?", "http://127.0.0.1:" + port);
            SetFlags("R", 1, 0);
            // server_tmp holds the previous run's output, which the run brings back as tmp.
            WriteFile("server_tmp/www/index.html", "old");
            // A stale file in a subfolder of server: in every case it must be removed while the
            // subfolder itself stays.
            WriteFile("server/www/sub/old.html", "old");

            HttpListener listener = new HttpListener();
            if (serverVersion != "no server")
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The callback answers a single request and is not re-armed, so any later request
                // gets no reply. A null version, or any path other than site_version.cgi, answers
                // 404; otherwise the body is the version and a newline.
                listener.BeginGetContext(delegate(IAsyncResult ar)
                {
                    HttpListenerContext context = listener.EndGetContext(ar);
                    if (serverVersion == null || context.Request.Url.AbsolutePath != "/cgi-bin/site_version.cgi")
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        byte[] body = Encoding.ASCII.GetBytes(serverVersion + "\n");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    context.Response.Close();
                }, null);
            }

            try
            {
                Assert.Equal(SUCCESS, Run("R", "UPDATE_OVERWRIT"));
            }
            finally
            {
                // Closed in finally so the port is freed even when the run's assert fails.
                listener.Close();
            }

            Assert.Equal(allJobs, File.Exists(SitePath("server/www/index.html")));
            Assert.False(File.Exists(SitePath("server/www/sub/old.html")));
            Assert.True(Directory.Exists(SitePath("server/www/sub")));
            // All R flags are back to 0 after the run, whichever jobs ran.
            Assert.Equal(0L, db.Scalar("SELECT SUM(EXEC_FLG) FROM DT_UNITING_JOB_SCHEDULE WHERE SITE_CREATE_MODE = 'R'"));
        }

        /// <summary>
        /// The cases are exit 100 with output on stdout, exit 100 with output on stderr, and exit
        /// 1. The last is exit 100 after 300,000 bytes of stderr (100,000 times 'err'). Each must
        /// still reach FAILURE within the 30 s wait.
        /// </summary>
        [Theory]
        [InlineData("print 'out'; exit 100;")]
        [InlineData("print STDERR 'err'; exit 100;")]
        [InlineData("exit 1;")]
        [InlineData("print STDERR 'err' x 100000; exit 100;")]
        public void AFailingJobStopsTheRest(string perl)
        {
            AddPreviewJob(perl);

            Assert.Equal(FAILURE, Run("P", ""));

            // The page task is scheduled after the failing job, so its missing output shows that
            // it never started.
            Assert.False(File.Exists(SitePath("tmp/www/index.html")));
        }

        [Fact]
        public void PreviewWithNothingToDoShowsSuccess()
        {
            SetFlags("P", 0, 0);
            // With every flag off there is no job to start, and the label must still show SUCCESS
            // instead of staying empty.
            Directory.CreateDirectory(SitePath("tmp"));

            Assert.Equal(SUCCESS, Run("P", ""));
        }

        /// <summary>
        /// In the first two cases the script would write "done" under its first argument after 3 s,
        /// with the page task flagged or not through jobAfter. The third script fails after 1 s.
        /// Cancel comes at about 2 s in all three cases.
        /// </summary>
        [Theory]
        [InlineData("sleep 3; open(my $f, '>', \"$ARGV[0]done\"); exit 100;", 1)]
        [InlineData("sleep 3; open(my $f, '>', \"$ARGV[0]done\"); exit 100;", 0)]
        // The job fails while the window is busy, and キャンセル is pressed before the failure is shown.
        [InlineData("sleep 1; exit 1;", 0)]
        public void CancelKillsTheRunningJobStartsNoOtherAndClosesTheWindow(string perl, int jobAfter)
        {
            AddPreviewJob(perl);
            SetFlags("P", jobAfter, 0);
            Form shown = null;

            // An empty result means the window closed on cancel before any result text was shown.
            Assert.Equal("", Run("P", "", form =>
            {
                shown = form;
                // 300 ms of pumping lets the form start the job. The 1700 ms sleep then blocks the
                // UI thread, so any report from the job still waits in the queue when Cancel is
                // clicked.
                Pump(() => false, 300);
                Thread.Sleep(1700);
                ((Button)form.Controls["btnCancel"]).PerformClick();
            }));
            Assert.True(shown.IsDisposed);
            // Waits past the script's 3 s sleep, so a process that had not been killed would have
            // written its file by now.
            Thread.Sleep(3000);

            Assert.False(File.Exists(Path.Combine(sys, "done")));
            Assert.False(File.Exists(SitePath("tmp/www/index.html")));
            // tmp stays and T00 keeps flag 1, so a cancelled run leaves the job scheduled.
            Assert.True(Directory.Exists(SitePath("tmp")));
            Assert.Equal(1L, db.Scalar("SELECT SUM(EXEC_FLG) FROM DT_UNITING_JOB_SCHEDULE WHERE TASK_ID = 'T00'"));
        }

        [Fact]
        public void CancelAfterPublishingLeavesPartsDataAsItWas()
        {
            File.WriteAllText(Path.Combine(sys, "script", "test.pl"), "sleep 3; exit 100;");
            // The last value 3 puts T03 after the page and publishing tasks, so the slow job is
            // still running when Cancel comes.
            db.Execute("INSERT INTO DT_UNITING_JOB_SCHEDULE_PATTERN VALUES ('T03', 'script\\', 'test.pl', 3)");
            db.Execute("INSERT INTO DT_UNITING_JOB_SCHEDULE VALUES (?, 'R', 'T03', 1)", SITE_ID);
            // One line of five tab-separated fields.
            string partsData = "P1\t10\t\t\t\n";
            WriteFile("server_tmp/www/cgi-bin/parts_data.cgi", partsData);

            // Without the server's version every job runs: the page, the publishing and then the slow one.
            Assert.Equal("", Run("R", "UPDATE_OVERWRIT", form =>
            {
                // Waits until publishing has copied parts_data.cgi into server, then pumps 500 ms
                // more before cancelling while T03 sleeps.
                Pump(() => File.Exists(SitePath("server/www/cgi-bin/parts_data.cgi")), 10000);
                Pump(() => false, 500);
                ((Button)form.Controls["btnCancel"]).PerformClick();
            }));

            // After the cancel, the published copy must still equal the text written to
            // server_tmp.
            Assert.Equal(partsData, File.ReadAllText(SitePath("server/www/cgi-bin/parts_data.cgi"), Encoding.GetEncoding(932)));
        }

        [Fact]
        public void PartsDataKeepsOnlyLinesOfTheSitesPages()
        {
            // Three DT_PAGE rows for pages 10, 11 and 12, whose last values are 1, 4 and 3.
            db.Execute("INSERT INTO DT_PAGE VALUES (?, 10, 1), (?, 11, 4), (?, 12, 3)", SITE_ID, SITE_ID, SITE_ID);
            WriteFile("server_tmp/www/cgi-bin/parts_data.cgi",
                "P1\t10\tトップ\t\t\nP2\t11\t\t\t\nP3\t\t\t\t\nbroken\nP4\t12\t\t\t\n");

            Assert.Equal(SUCCESS, Run("R", "ALL_OVERWRIT"));

            // Kept: P1 (page 10), P3 (empty page field) and P4 (page 12). Dropped: P2, whose page
            // 11 has 4 in DT_PAGE, and "broken", which has no tabs.
            Assert.Equal("P1\t10\tトップ\t\t\nP3\t\t\t\t\nP4\t12\t\t\t\n",
                File.ReadAllText(SitePath("server/www/cgi-bin/parts_data.cgi"), Encoding.GetEncoding(932)));
        }

        [Fact]
        public void PartsDataWithAWrongNumberOfFieldsFailsAndStaysAsItWas()
        {
            db.Execute("INSERT INTO DT_PAGE VALUES (?, 10, 1)", SITE_ID);
            // The P3 line has three fields instead of five, so the whole run fails and the file in
            // server keeps this text.
            string partsData = "P1\t10\t\t\t\nP2\t11\t\t\t\nP3\t10\t\n";
            WriteFile("server_tmp/www/cgi-bin/parts_data.cgi", partsData);

            Assert.Equal(FAILURE, Run("R", "ALL_OVERWRIT"));

            Assert.Equal(partsData, File.ReadAllText(SitePath("server/www/cgi-bin/parts_data.cgi"), Encoding.GetEncoding(932)));
        }
    }
}
