using System;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// アプリケーション例外クラスです。
    /// </summary>
    public class AdvanceException : Exception
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public AdvanceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="innerException">原因となった例外</param>
        public AdvanceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion
    }
}
