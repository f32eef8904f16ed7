/*
 * Money-amount text box: keystrokes are limited to digits, control keys and both decimal marks,
 * and Value converts the text to a decimal under Polish number rules and writes it back with two
 * decimals.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Pity.Controls
{
    /// <summary>
    /// Pole kwoty: przyjmuje cyfry i separator dziesiętny; Value to wpisana kwota (puste pole - 0).
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public decimal Value
        {
            get
            {
                decimal value;
                // Spaces are dropped and a period becomes a comma, so "1 234.5" turns into
                // "1234,5" and parses as 1234.5 under pl-PL; text that still fails, such as
                // "12,3,4", gives 0.
                string text = Text.Replace(" ", "").Replace('.', ',');
                if (decimal.TryParse(text, NumberStyles.Number, new CultureInfo("pl-PL"), out value))
                    return value;
                return 0;
            }
            set
            {
                // Always two decimals with a comma, so 12.5m shows as "12,50".
                Text = value.ToString("0.00", new CultureInfo("pl-PL"));
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control keys must pass or Backspace stops working; both marks are let through
            // because Value maps '.' onto ','.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
