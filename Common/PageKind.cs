namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ページ種別
    /// </summary>
    public enum PageKind
    {
        /// <summary>HTMLページ</summary>
        Html = 1,
        /// <summary>SAFID</summary>
        Safid = 2,
        /// <summary>MAPファイルID</summary>
        Map = 3
    }
}
