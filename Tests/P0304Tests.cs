/*
 * Drives the P0304 dialog through its direct child controls, found by name. Tests set its
 * properties or type into its text boxes and fourteen UltraNumericEditor controls, press its
 * buttons, then check the properties, DialogResult, the focused control and the captions of any
 * message boxes. Editors 1 to 7 take the thresholds and 8 to 14 the fees, so row i pairs editor i
 * with editor i + 7. Tests that expect the dialog to close call ShowDialog and act from a Shown
 * handler, because ShowDialog returns only after closing; the others call Show and act in line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using SHARP.Advance.Win.UserInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The payment-method item dialog P0304 under Xvfb. Its message boxes are modal, so a timer closes
    /// them and keeps their captions (the message IDs).
    /// </summary>
    public class P0304Tests
    {
        #region helpers
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever a message loop pumps, including
        /// the loop of a modal box opened by a click, so it can close that box while the click is
        /// still running and let the click return.
        /// </summary>
        private sealed class MessageBoxCloser : IDisposable
        {
            private readonly Timer timer = new Timer();

            public MessageBoxCloser(Form dialog)
            {
                Captions = new List<string>();
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Copied to an array first so that closing forms does not change the
                    // collection being enumerated; every open form except the dialog counts as a
                    // message box.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToArray())
                    {
                        Captions.Add(form.Text);
                        form.Close();
                    }
                };
                timer.Start();
            }

            public List<string> Captions { get; private set; }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        private static UltraNumericEditor Editor(Form dialog, int number)
        {
            // Only direct children of the dialog are searched; a missing name gives null, and the
            // caller then fails on first use.
            return (UltraNumericEditor)dialog.Controls["ultraNumericEditor" + number];
        }

        /// <summary>
        /// Types the name, the description and the fee rows, written "threshold:fee" and separated by
        /// "|", into the dialog.
        /// </summary>
        private static void Fill(Form dialog, string name, string description, string rows)
        {
            dialog.Controls["txbKoumokumei"].Text = name;
            dialog.Controls["txbSetsumei"].Text = description;
            // There must be at least seven rows, each with a colon, or the indexing throws; only
            // the first seven are used. Example: "1000:300" puts 1000 into editor 1 and 300 into
            // editor 8, and ":" leaves both editors empty.
            string[] row = rows.Split('|');
            for (int i = 0; i < 7; i++)
            {
                string[] values = row[i].Split(':');
                Editor(dialog, i + 1).Text = values[0];
                Editor(dialog, i + 8).Text = values[1];
            }
        }

        /// <summary>
        /// Button.PerformClick raises Click only when the button can be selected, so the dialog
        /// must already be shown.
        /// </summary>
        private static void Click(Form dialog, string button)
        {
            ((Button)dialog.Controls[button]).PerformClick();
        }
        #endregion

        [Fact]
        public void OpensFilledFromItsFieldsAndTheCheckBoxSwitchesTheFeeEditors()
        {
            using (P0304 dialog = new P0304())
            {
                dialog.SettleName = "代金引換";
                dialog.SettleExplanation = "商品到着時に支払い";
                dialog.CommissionSetting = true;
                dialog.CommissionConditions = new object[] { 10000m, null, null, null, null, null, 10000m };
                dialog.Commissions = new object[] { 300m, null, null, null, null, null, 0m };
                // Show fills the controls from the properties, so the properties must be set
                // before it.
                dialog.Show();

                Assert.Equal("代金引換", dialog.Controls["txbKoumokumei"].Text);
                Assert.Equal("商品到着時に支払い", dialog.Controls["txbSetsumei"].Text);
                // Values are read back through Value, so the editor's own numeric type applies:
                // 10000m comes back as 10000d.
                Assert.Equal(10000d, Editor(dialog, 1).Value);
                Assert.Equal(300, Editor(dialog, 8).Value);
                Assert.Null(Editor(dialog, 2).Value);

                CheckBox noFee = (CheckBox)dialog.Controls["chbTesuuryou"];
                Assert.True(noFee.Checked);
                Assert.All(Enumerable.Range(1, 14), i => Assert.False(Editor(dialog, i).Enabled));
                // Toggled both ways, so the editors follow the box on every change and not only at
                // load.
                noFee.Checked = false;
                Assert.All(Enumerable.Range(1, 14), i => Assert.True(Editor(dialog, i).Enabled));
                noFee.Checked = true;
                Assert.All(Enumerable.Range(1, 14), i => Assert.False(Editor(dialog, i).Enabled));
            }
        }

        /// <summary>
        /// Each case breaks one rule and names the control that must get focus: an empty name, a
        /// tab in the name, a control character in the description, a threshold without its fee in
        /// row 1, row 3 repeating row 1's threshold of 1000, and an empty last row.
        /// </summary>
        [Theory]
        [InlineData("", "", ":|:|:|:|:|:|1000:0", "txbKoumokumei")]
        [InlineData("代金\t引換", "", ":|:|:|:|:|:|1000:0", "txbKoumokumei")]
        [InlineData("代金引換", "説明\u0007", ":|:|:|:|:|:|1000:0", "txbSetsumei")]
        [InlineData("代金引換", "", "1000:|:|:|:|:|:|1000:0", "ultraNumericEditor1")]
        [InlineData("代金引換", "", "1000:300|:|1000:400|:|:|:|1000:0", "ultraNumericEditor3")]
        [InlineData("代金引換", "", "1000:300|:|:|:|:|:|:", "ultraNumericEditor7")]
        public void SettingRejectsAnInvalidEntryWithW003AndStaysOpen(string name, string description, string rows, string focused)
        {
            using (P0304 dialog = new P0304())
            {
                dialog.Show();
                Fill(dialog, name, description, rows);

                // Created after Fill and just before the click, so it catches only the boxes that
                // the click opens.
                using (MessageBoxCloser messages = new MessageBoxCloser(dialog))
                {
                    Click(dialog, "btnSetting");

                    // Exactly one box must appear, and its caption must be W003.
                    Assert.Equal(new[] { "W003" }, messages.Captions);
                }
                // None together with Visible shows that the rejection keeps the dialog open, and
                // the empty SettleName shows that nothing was copied back.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.True(dialog.Visible);
                Assert.Equal(focused, dialog.ActiveControl.Name);
                Assert.Equal(string.Empty, dialog.SettleName);
            }
        }

        /// <summary>
        /// Two valid tables. With fees, the thresholds rise from 1000 to 3000 and the last row
        /// repeats 3000 with fee 0. With the box ticked, a single threshold with blank fees passes.
        /// </summary>
        [Theory]
        [InlineData(false, "1000:300|:|3000:200|:|:|:|3000:0")]
        [InlineData(true, "1000:|:|:|:|:|:|:")]
        public void SettingAcceptsAValidTableAndClosesWithOk(bool noFee, string rows)
        {
            using (P0304 dialog = new P0304())
            {
                // Runs inside ShowDialog's message loop once the dialog is visible, so the typing
                // and the click happen while ShowDialog waits.
                dialog.Shown += delegate
                {
                    Fill(dialog, "代金引換", "一行目\r\n二行目", rows);
                    ((CheckBox)dialog.Controls["chbTesuuryou"]).Checked = noFee;
                    Click(dialog, "btnSetting");
                };

                // The click on btnSetting ends ShowDialog with OK; the properties are then read
                // from the closed dialog.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());

                Assert.Equal("代金引換", dialog.SettleName);
                Assert.Equal("一行目\r\n二行目", dialog.SettleExplanation);
                Assert.Equal(noFee, dialog.CommissionSetting);
                Assert.Equal(1000d, dialog.CommissionConditions[0]);
            }
        }

        [Fact]
        public void CancelClosesWithCancelAndKeepsTheFields()
        {
            using (P0304 dialog = new P0304())
            {
                dialog.SettleName = "銀行振込";
                dialog.Shown += delegate
                {
                    // The text box changes, but Cancel copies nothing back, so SettleName keeps
                    // the value set before showing.
                    dialog.Controls["txbKoumokumei"].Text = "変更";
                    Click(dialog, "btnCancel");
                };

                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                Assert.Equal("銀行振込", dialog.SettleName);
            }
        }

        [Fact]
        public void AThresholdOverTheMaximumPriceShowsW070()
        {
            using (P0304 dialog = new P0304())
            {
                dialog.Show();

                using (MessageBoxCloser messages = new MessageBoxCloser(dialog))
                {
                    // The check runs as soon as Text changes, not on btnSetting. 99999999 passes
                    // silently, and 100000000 opens W070 before the setter returns.
                    Editor(dialog, 1).Text = "99999999";
                    Assert.Empty(messages.Captions);

                    Editor(dialog, 1).Text = "100000000";
                    Assert.Equal(new[] { "W070" }, messages.Captions);
                }
            }
        }
    }
}
