namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 商品検索
    /// </summary>
    public class P0004
    {
        /// <summary>
        /// 検索モード（検索結果の列を切り替える）
        /// </summary>
        public enum SERACH_MODE
        {
            /// <summary>商品編集</summary>
            ITEM_EDIT,
            /// <summary>商品照会</summary>
            ITEM_INQUIRY,
            /// <summary>商品販売</summary>
            ITEM_SALE,
            /// <summary>商品ピックアップ</summary>
            ITEM_PICKUP
        }
    }
}
