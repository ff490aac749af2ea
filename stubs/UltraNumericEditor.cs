// Stand-in for Infragistics' UltraNumericEditor (a commercial control that no package registry serves):
// a text box that holds a number, with only the members that P0304 and its designer call.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>The type that typed text is read as.</summary>
    public enum NumericType
    {
        Integer,
        Double
    }

    /// <summary>A text box holding a number between MinValue and MaxValue, or nothing.</summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        private object value;
        private bool showingValue;

        public event EventHandler ValueChanged;

        public string MaskInput { get; set; }

        public char PromptChar { get; set; }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        public bool Nullable { get; set; }

        public NumericType NumericType { get; set; }

        /// <summary>
        /// The number, converted to NumericType; null or DBNull when empty. A number outside
        /// MinValue..MaxValue is not taken. A change raises ValueChanged.
        /// </summary>
        public object Value
        {
            get { return value; }
            set
            {
                object newValue = value;
                if (newValue != null && newValue != DBNull.Value)
                {
                    decimal number = Convert.ToDecimal(newValue);
                    if ((MinValue != null && number < Convert.ToDecimal(MinValue))
                        || (MaxValue != null && number > Convert.ToDecimal(MaxValue)))
                    {
                        return;
                    }
                    newValue = NumericType == NumericType.Double ? (object)Convert.ToDouble(number) : Convert.ToInt32(number);
                }

                bool changed = !Equals(this.value, newValue);
                this.value = newValue;

                showingValue = true;
                Text = Convert.ToString(newValue);
                showingValue = false;

                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Typed text becomes the value: empty text is DBNull when Nullable.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (showingValue)
            {
                return;
            }

            decimal number;
            if (Text.Trim().Length == 0 && Nullable)
            {
                Value = DBNull.Value;
            }
            else if (decimal.TryParse(Text, out number))
            {
                Value = number;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
