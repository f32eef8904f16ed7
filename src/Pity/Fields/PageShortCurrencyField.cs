/*
 * Whole-złoty amount field that accepts one to seven digits and rounds non-text values before
 * storing them.
 */
using System;
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Kwota w pełnych złotych: końcówki poniżej 50 groszy się pomija, od 50 groszy zaokrągla
    /// w górę.
    /// </summary>
    public class PageShortCurrencyField : PageCurrencyField
    {
        public PageShortCurrencyField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^[0-9]{1,7}$")
        {
            m_type = FieldType.ShortCurrency;
            m_strValidationErrorMessage = "Wpisz kwotę w pełnych złotych" + EscMessage;
        }

        public override void SetValue(object v)
        {
            // Text is passed on unrounded; numbers round half away from zero, so 12.5 becomes 13
            // and 12.49 becomes 12.
            if (!(v is string))
            {
                v = Math.Round(Convert.ToDouble(v), 0, MidpointRounding.AwayFromZero);
            }
            base.SetValue(v);
        }

        protected override string ValueFormat()
        {
            // N0 shows no decimals and uses the current culture's group separator.
            return ((double)Value).ToString("N0");
        }
    }
}
