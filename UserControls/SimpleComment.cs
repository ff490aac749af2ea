/*
 * Paints an optional icon at the top-left corner at the image's own size, with the comment text
 * word-wrapped in the area to its right. Each property setter stores the value and calls
 * Invalidate, so any change shows on the next paint. The control styles also repaint the whole
 * control on every resize. IMAGE_ALIGN has only LEFT, and OnPaint places the icon there.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// アイコンとコメントを並べて表示するユーザーコントロールです。
    /// </summary>
    public class SimpleComment : UserControl
    {
        #region 列挙型
        /// <summary>
        /// アイコンの配置
        /// </summary>
        public enum IMAGE_ALIGN
        {
            /// <summary>コメントの左</summary>
            LEFT
        }
        #endregion

        #region メンバ変数
        /// <summary>コメント</summary>
        private string comment = string.Empty;

        /// <summary>コメントのフォント</summary>
        private Font commentFont = Control.DefaultFont;

        /// <summary>コメントの文字色</summary>
        private Color commentForeColor = SystemColors.ControlText;

        /// <summary>アイコンの配置</summary>
        private IMAGE_ALIGN iconAlign = IMAGE_ALIGN.LEFT;

        /// <summary>アイコン画像</summary>
        private Image iconImage = null;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleComment()
        {
            // ResizeRedraw repaints everything on resize, so the wrapping follows the new width;
            // OptimizedDoubleBuffer draws off screen, which avoids flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
            set
            {
                this.comment = value;
                // Invalidate only queues a repaint; OnPaint draws the new value later.
                this.Invalidate();
            }
        }

        /// <summary>
        /// コメントのフォント
        /// </summary>
        public Font CommentFont
        {
            get { return this.commentFont; }
            set
            {
                this.commentFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// コメントの文字色
        /// </summary>
        public Color CommentForeColor
        {
            get { return this.commentForeColor; }
            set
            {
                this.commentForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// アイコンの配置
        /// </summary>
        public IMAGE_ALIGN IconAlign
        {
            get { return this.iconAlign; }
            set
            {
                this.iconAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// アイコン画像
        /// </summary>
        public Image IconImage
        {
            get { return this.iconImage; }
            set
            {
                this.iconImage = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 描画
        /// <summary>
        /// アイコンを左に、コメントをその右の残りの領域に描画します。
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises the Paint event first, so anything its handlers draw ends up
            // under the icon and text.
            base.OnPaint(e);

            int left = 0;
            if (this.iconImage != null)
            {
                e.Graphics.DrawImage(this.iconImage, 0, 0, this.iconImage.Width, this.iconImage.Height);
                // The text starts 4 pixels right of the icon: a 16-pixel icon puts it at x = 20
                // with width Width - 20. Without an icon the text uses the full width.
                left = this.iconImage.Width + 4;
            }

            // WordBreak wraps at word boundaries within the rectangle; with no vertical flag set,
            // the text starts at the top.
            TextRenderer.DrawText(e.Graphics, this.comment, this.commentFont,
                new Rectangle(left, 0, this.Width - left, this.Height), this.commentForeColor, TextFormatFlags.WordBreak);
        }
        #endregion
    }
}
