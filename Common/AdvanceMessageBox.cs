/*
 * Shows warning dialogs whose text is looked up by message ID and filled in with string.Format,
 * plus a fixed error dialog for unexpected failures. The class holds no state.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// メッセージIDの文言を表示するメッセージボックスです。
    /// </summary>
    public class AdvanceMessageBox
    {
        #region 定数
        /// <summary>
        /// メッセージ文言（{0}、{1}…を置換文字列で置き換える）
        /// </summary>
        private static readonly Dictionary<string, string> MESSAGES = new Dictionary<string, string>()
        {
            { "W003", "{0}の入力内容が正しくありません。{1}" },
            { "W070", "{0}99,999,999以下の値を入力してください。" },
        };

        /// <summary>
        /// 予期しないエラーのメッセージ
        /// </summary>
        private const string MESSAGE_UNKNOWN_ERROR = "予期しないエラーが発生しました。";
        #endregion

        #region 表示
        /// <summary>
        /// メッセージIDの文言を表示します。タイトルはメッセージIDです。
        /// </summary>
        /// <param name="messageId">メッセージID</param>
        /// <param name="replaceItems">置換文字列</param>
        public DialogResult Show(string messageId, string[] replaceItems)
        {
            // An unknown ID throws KeyNotFoundException, and fewer replacement strings than
            // placeholders throw FormatException. For example, W003 with { "価格", "" } shows
            // "価格の入力内容が正しくありません。".
            return MessageBox.Show(string.Format(MESSAGES[messageId], replaceItems), messageId,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 予期しないエラーを表示します。
        /// </summary>
        public DialogResult ShowUnKnownError()
        {
            return MessageBox.Show(MESSAGE_UNKNOWN_ERROR, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
