/*
 * Text field edited in an upper-casing text box, whose length limit, line mode and autocomplete
 * are set after the base Init has placed the field. Constructors take either a maximum length or a
 * pattern, optionally with a category. The pattern-only constructor builds no control and serves
 * for validation alone.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Pole tekstowe deklaracji edytowane w polu tekstowym; wartości zapisywane wielkimi literami.
    /// </summary>
    public class PageTextField : PageField
    {
        #region Constructors
        /// <summary>
        /// Pole tylko do sprawdzania wartości, bez dokumentu.
        /// </summary>
        public PageTextField(string regex)
        {
            m_regex = new Regex(regex);
        }

        public PageTextField(Document doc, RectangleF r, Page p, int length)
        {
            m_maxLength = length;
            Init(doc, r, p);
        }

        public PageTextField(Document doc, RectangleF r, Page p, int length, Kategoria kategoria)
        {
            m_maxLength = length;
            m_kategoria = kategoria;
            Init(doc, r, p);
        }

        public PageTextField(Document doc, RectangleF r, Page p, string regex)
        {
            m_regex = new Regex(regex);
            Init(doc, r, p);
        }

        public PageTextField(Document doc, RectangleF r, Page p, string regex, Kategoria kategoria)
        {
            m_regex = new Regex(regex);
            m_kategoria = kategoria;
            Init(doc, r, p);
        }
        #endregion

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            // Base Init must run first: it creates the TextBoxEx this cast needs and stores
            // m_rect, which IsMultiLine reads.
            base.Init(doc, r, p);

            TextBoxEx tb = (TextBoxEx)m_editControl;
            tb.MaxLength = m_maxLength;
            tb.CharacterCasing = CharacterCasing.Upper;
            if (IsMultiLine)
            {
                tb.Multiline = true;
                tb.AcceptsReturn = true;
                tb.WordWrap = true;
            }
            else if (m_kategoria != Kategoria.NieDotyczy)
            {
                // Only single-line boxes with a category get suggestions. They use the shared
                // category list, so entries added anywhere appear here.
                tb.AutoCompleteCustomSource = GetAutoCompleteList(m_kategoria);
                tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }
    }
}
