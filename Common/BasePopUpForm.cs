/*
 * Base form for pop-up windows: it fixes the border size, removes the maximize and minimize boxes
 * and keeps the window out of the taskbar.
 */
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ポップアップ画面の基底フォームです。
    /// </summary>
    public class BasePopUpForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasePopUpForm()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }
    }
}
