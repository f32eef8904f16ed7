using System;
using System.Drawing;
using System.Globalization;

namespace Pity
{
    /// <summary>
    /// klasa reprezentujaca pole kwotowe na stronie deklaracji
    /// </summary>
    public class PageSignedCurrencyField : PageCurrencyField
    {
        /// <summary>
        /// konstruktor inicjalizujacy pole
        /// </summary>
        /// <param name="doc">dokument na ktorym jest pole</param>
        /// <param name="r">lokalizacja pola na jarkuszu</param>
        /// <param name="p">strona na ktorej jest pole</param>
        /// <param name="regex">wyrazenie regulatne sprawdzajace poprawnosc zawartosci pola</param>
        public PageSignedCurrencyField(Document doc, RectangleF r, Page p, string regex)
            : base(doc, r, p, regex)
        {
            // Starts at zero, so a new field never holds an empty value.
            m_type = FieldType.SignedCurrency;
            double currency = 0;
            SetValue(currency);
        }


        /// <summary>
        /// Konstruktor dla pola obiektu PageField 
        /// </summary>
        public PageSignedCurrencyField(Document doc, RectangleF r, Page p)
            : base(doc, r, p, @"^-?[0-9]{1,7}([,][0-9]{0,2})?$")
        {
            m_type = FieldType.SignedCurrency;
            double currency = 0;
            SetValue(currency);
        }


        /// <summary>
        /// Metoda ustawia wartosc pola deklaracji
        /// </summary>
        /// <param name="v">wartosc do wstawienia do pola</param>
        public override void SetValue(object v)
        {
            // v must not be null, because GetType would throw.
            Type t = v.GetType();
            if (t == typeof(String))
            {
                double currency;
                // The dot is tried first and the comma second. NumberStyles.Float allows no group
                // separator, so "12,5" fails the first parse and then gives 12.5.
                NumberFormatInfo provider = new NumberFormatInfo();
                provider.NumberDecimalSeparator = @".";


                string s = Convert.ToString(v);
                if (Double.TryParse(s, NumberStyles.Float, provider, out currency))
                {
                    // Parsed strings are stored as given, without rounding, and go on to the tag
                    // update and change notification below.
                    m_value = currency;
                }
                else
                {
                    provider.NumberDecimalSeparator = @",";
                    s = Convert.ToString(v);

                    if (Double.TryParse(s, NumberStyles.Float, provider, out currency))
                    {
                        m_value = currency;
                    }
                }
            }
            else
            {
                // Non-string values are rounded to two places away from zero, for example 0.125
                // becomes 0.13 and -0.125 becomes -0.13.
                double currency = System.Convert.ToDouble(v);
                m_value = Math.Round(currency, 2, MidpointRounding.AwayFromZero);
            }

            // Every value ends here; an unparseable string with the previous value still set.
            UpdateTagFields(m_tag, m_value);
            OnValueChanged();
        }
    }
}
