using System.Globalization;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// Text box for a decimal number: digits, one decimal point, and a leading minus sign when
    /// InputMinus is set.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        /// <summary>Whether a minus sign may be typed.</summary>
        public bool InputMinus { get; set; } = true;

        /// <summary>The number in the box, 0 when it holds none.</summary>
        public double Value
        {
            get
            {
                double value;
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            string point = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool ok = char.IsDigit(c) || char.IsControl(c)
                || (c.ToString() == point && !Text.Remove(SelectionStart, SelectionLength).Contains(point))
                || (c == '-' && InputMinus && SelectionStart == 0 && !Text.Remove(SelectionStart, SelectionLength).Contains("-"));
            e.Handled = !ok;
            base.OnKeyPress(e);
        }
    }
}
