using System;
using System.Diagnostics;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ログを出力するクラスです。
    /// 出力先は、アプリケーション構成ファイルで指定したトレースリスナーです。
    /// </summary>
    public class Logging
    {
        #region メンバ変数
        /// <summary>
        /// ログ出力元のクラス
        /// </summary>
        private Type type;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">ログ出力元のクラス</param>
        public Logging(Type type)
        {
            this.type = type;
        }
        #endregion

        #region ログ出力
        /// <summary>
        /// デバッグログを出力します。
        /// </summary>
        /// <param name="message">メッセージまたは例外</param>
        public void Debug(object message)
        {
            Write("DEBUG", message);
        }

        /// <summary>
        /// 情報ログを出力します。
        /// </summary>
        /// <param name="message">メッセージまたは例外</param>
        public void Info(object message)
        {
            Write("INFO", message);
        }

        /// <summary>
        /// 警告ログを出力します。
        /// </summary>
        /// <param name="message">メッセージまたは例外</param>
        public void Warn(object message)
        {
            Write("WARN", message);
        }

        /// <summary>
        /// エラーログを出力します。
        /// </summary>
        /// <param name="message">メッセージまたは例外</param>
        public void Error(object message)
        {
            Write("ERROR", message);
        }

        /// <summary>
        /// 時刻、レベル、クラス名、メッセージを1行で出力します。
        /// </summary>
        private void Write(string level, object message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + level + "] " + type.FullName + " - " + message);
        }
        #endregion
    }
}
