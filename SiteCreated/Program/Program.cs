/*
 * Entry point that builds a B0101 from the command-line arguments and loads its site information.
 * If that succeeds, it shows B0101Form until the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated
{
    /// <summary>
    /// サイト生成プログラム
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// 引数：サイトID サイト作成モード(P/R/T) [アップロードモード]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            // 実行パスは SYS フォルダ（区切りは\、末尾に\）
            string executablePath = Application.StartupPath.Replace(Path.DirectorySeparatorChar, '\\') + "\\";
            // args[0] must be an integer site ID and args[1] the mode; a missing or non-numeric
            // argument throws before any window opens. Only an AdvanceException from
            // SiteInfoSetting is caught here: its message is shown and the program ends. Other
            // exceptions are not caught.
            B0101 b0101 = new B0101(executablePath, int.Parse(args[0]), args[1]);
            try
            {
                b0101.SiteInfoSetting();
            }
            catch (AdvanceException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // The optional third argument is the upload mode; without it an empty string is
            // passed.
            Application.Run(new B0101Form(b0101, args.Length > 2 ? args[2] : string.Empty));
        }
    }
}
