/*
 * A combo field offering four identity-document kinds as display texts, with GetDocumentSymbol
 * turning the chosen text into a short code. The constructor fills the list through the overridden
 * Init and then starts with an empty value.
 */
using System.Drawing;
using System.Text.RegularExpressions;

namespace Pity.Fields
{
    public class PageRodzajDokumentuField : PageComboField
    {
        public PageRodzajDokumentuField(Document doc, RectangleF r, Page p)
        {
            m_regex = new Regex("");
            Init(doc, r, p);
            m_type = Field.FieldType.Combo;
            SetValue("");
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            m_combo.Items.Add("Dowód osobisty");
            m_combo.Items.Add("Paszport polski");
            m_combo.Items.Add("Karta pobytu cudzoziemca");
            m_combo.Items.Add("Dokument tożsamości cudzoziemca");
            base.Init(doc, r, p);
        }

        /// <summary>
        /// Matching is exact on the display text. Anything else, including the initial empty value,
        /// falls back to "DOW", the code of the first item.
        /// </summary>
        public string GetDocumentSymbol(string rodzajdokumentu)
        {
            switch (rodzajdokumentu)
            {
                case "Dowód osobisty":
                    return "DOW";
                case "Paszport polski":
                    return "PASZ";
                case "Karta pobytu cudzoziemca":
                    return "KSTP";
                case "Dokument tożsamości cudzoziemca":
                    return "PZAG";
                default:
                    return "DOW";
            }
        }
    }
}
