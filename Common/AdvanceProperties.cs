/*
 * Holds the site ID being worked on in a static field shared by the whole process; it stays -1
 * until some code assigns it.
 */
namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// アプリケーション共通のプロパティを保持するクラスです。
    /// </summary>
    public class AdvanceProperties
    {
        #region プロパティ
        /// <summary>
        /// 作業対象のサイトID
        /// </summary>
        public static int SiteId
        {
            get { return siteId; }
            set { siteId = value; }
        }
        private static int siteId = -1;
        #endregion
    }
}
