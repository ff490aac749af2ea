namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// カート設定
    /// </summary>
    public class S0304Logic
    {
        /// <summary>
        /// 行の編集状態
        /// </summary>
        public enum EDIT_STATUS
        {
            /// <summary>未編集</summary>
            NON,
            /// <summary>編集</summary>
            EDIT,
            /// <summary>追加</summary>
            ADD,
            /// <summary>削除</summary>
            DELETE
        }
    }
}
