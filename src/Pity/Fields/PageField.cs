/*
 * Holds one field of a declaration page as a rectangle in design units. Dividing that rectangle by
 * a scale factor places the field's text on screen, in print and in PDF, and places an edit
 * control over the field on the page panel. Editing starts with EditField, which shows the control
 * and any side buttons. Enter then runs UpdateField, which validates the text, stores it with
 * SetValue, hides the control and asks the document to recheck the field; Esc runs CancelEdit
 * instead. Values that count as empty are never drawn, and autocomplete suggestions live in static
 * per-category collections shared by every text box and saved to a data file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace Pity
{
    /// <summary>
    /// Pole na stronie deklaracji: prostokąt w jednostkach projektu (1152 na szerokość strony),
    /// edycja w miejscu przez kontrolkę na panelu strony, rysowanie na ekranie, wydruku i w PDF.
    /// </summary>
    public class PageField : Field
    {
        #region Fields
        /// <summary>
        /// Dopisywane do komunikatów pokazywanych przy edycji pola.
        /// </summary>
        protected const string EscMessage = "\n\nAby wyjść naciśnij klawisz Esc";

        /// <summary>
        /// Wysokość czcionki i odstęp kratek w jednostkach projektu.
        /// </summary>
        const float FontUnits = 20.0f;
        /// <summary>
        /// Pitch of grid cells: at scale 2 each next character moves 14.25 px to the right.
        /// </summary>
        const float CharUnits = 28.5f;
        /// <summary>
        /// Pola wyższe od tej wartości są wielowierszowe.
        /// </summary>
        const float SingleLineUnits = 40.0f;

        /// <summary>
        /// Field bounds in design units, stored by Init; every drawing and edit position is derived
        /// from this rectangle by dividing by the scale.
        /// </summary>
        protected RectangleF m_rect;
        /// <summary>
        /// Control shown over the field while editing; Init creates a text box unless a subclass
        /// has already supplied a control, and sets its Tag back to this field.
        /// </summary>
        protected Control m_editControl;
        /// <summary>
        /// Text that Validate throws; subclasses replace it, and each of their messages ends with
        /// EscMessage.
        /// </summary>
        protected string m_strValidationErrorMessage = "Wpisana wartość jest nieprawidłowa" + EscMessage;

        private Page m_page;
        /// <summary>
        /// Panel that receives the edit control and buttons; until SetFieldPanel is called,
        /// EditField returns without doing anything.
        /// </summary>
        private PagePanel m_panel;
        /// <summary>
        /// True from EditField until CancelEdit; UpdateField ignores calls made outside that
        /// window.
        /// </summary>
        private bool m_bEditState = false;
        /// <summary>
        /// Hidden fields are neither drawn nor opened for editing.
        /// </summary>
        private bool m_bVisible = true;
        /// <summary>
        /// Buttons shown beside the edit control, in the order they were added; EditField lays them
        /// out left to right.
        /// </summary>
        private List<Button> m_buttons = new List<Button>();

        /// <summary>
        /// Listy autouzupełniania według kategorii, wspólne dla wszystkich pól.
        /// </summary>
        private static Dictionary<Kategoria, AutoCompleteStringCollection> s_autoComplete = new Dictionary<Kategoria, AutoCompleteStringCollection>();
        /// <summary>
        /// Same file name for reading and writing, passed to DataSetFile.
        /// </summary>
        private const string AutoCompleteFile = "AutoComplete.xml";
        #endregion

        #region Constructor
        /// <summary>
        /// Nie dotyka dokumentu ani kontrolek, więc pole służące tylko do sprawdzania wartości działa
        /// bez dokumentu.
        /// </summary>
        protected PageField()
        {
            // An empty value and a regex that matches any input, so a field with no further setup
            // passes validation and counts as empty.
            m_value = "";
            m_regex = new Regex("");
        }

        /// <summary>
        /// Kontrolka edycji ustawiona przez klasę pochodną przed wywołaniem zostaje, inaczej
        /// powstaje pole tekstowe.
        /// </summary>
        protected virtual void Init(Document doc, RectangleF r, Page p)
        {
            m_document = doc;
            m_rect = r;
            m_page = p;

            // A subclass that needs another control assigns m_editControl before calling base
            // Init; that control is kept and only wired up below.
            if (m_editControl == null)
            {
                TextBoxEx tb = new TextBoxEx();
                tb.PageField = this;
                m_editControl = tb;
            }
            m_editControl.Tag = this;
            m_editControl.Visible = false;
            // Esc and Enter handling is attached to whichever control was chosen above.
            m_editControl.KeyDown += new KeyEventHandler(EditControl_KeyDown);
        }
        #endregion

        #region Accessors
        public Document Document
        {
            get { return m_document; }
        }

        public PagePanel Panel
        {
            get { return m_panel; }
        }

        public void SetFieldPanel(PagePanel panel)
        {
            m_panel = panel;
        }

        public Control EditControl
        {
            get { return m_editControl; }
        }

        public bool InEditState
        {
            get { return m_bEditState; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        public string ValidationErrorMessage
        {
            set { m_strValidationErrorMessage = value; }
        }

        protected bool IsMultiLine
        {
            // The test is strictly greater than 40 units: a 40-unit field stays single-line and a
            // 41-unit one is multi-line, which switches drawing to wrapped text and lets Enter
            // insert a new line instead of committing.
            get { return m_rect.Height > SingleLineUnits; }
        }
        #endregion

        #region Scale
        public Rectangle ScaleRect(float scale)
        {
            // Scale is design units per pixel, so coordinates are divided and the int cast drops
            // fractions, e.g. rect (101, 200, 50, 31) at scale 2 gives (50, 100, 25, 15).
            return new Rectangle((int)(m_rect.X / scale), (int)(m_rect.Y / scale), (int)(m_rect.Width / scale), (int)(m_rect.Height / scale));
        }

        protected RectangleF ScaleRectF(float scale)
        {
            // Same division without truncation, so drawn text can sit at fractional positions.
            return new RectangleF(m_rect.X / scale, m_rect.Y / scale, m_rect.Width / scale, m_rect.Height / scale);
        }

        /// <summary>
        /// Rozmiar czcionki w pikselach (ekran, wydruk).
        /// </summary>
        protected float GetFontSize(float scale)
        {
            // 20 units at scale 2 give a 10-pixel font.
            return FontUnits / scale;
        }

        /// <summary>
        /// Rozmiar czcionki w punktach (PDF).
        /// </summary>
        protected float GetXFontSize(float scale)
        {
            return FontUnits / scale;
        }

        /// <summary>
        /// Odstęp kolejnych znaków w polach kratkowych.
        /// </summary>
        protected virtual float GetCharOffset(float scale)
        {
            return CharUnits / scale;
        }
        #endregion

        #region Value
        /// <summary>
        /// Tekst rysowany w polu.
        /// </summary>
        protected virtual string ValueFormat()
        {
            // Subclasses override this to format numbers; the base uses the value's plain string
            // form.
            return Value.ToString();
        }

        /// <summary>
        /// Tekst do edycji i do zapisu w pliku zestawu; odczytywany z powrotem przez SetValue. Kwoty
        /// bez części dodanej z załączników.
        /// </summary>
        public string EditValueFormat()
        {
            // Reads m_value directly, and Convert.ToString turns a null into an empty string.
            return Convert.ToString(m_value);
        }

        public bool IsEmpty()
        {
            // A value counts as empty when it is 0.0, 0, false, or blank after trimming; because
            // Draw skips such fields, a zero amount prints as an empty box.
            object v = Value;
            if (v is double)
                return (double)v == 0.0;
            if (v is bool)
                return !(bool)v;
            if (v is int)
                return (int)v == 0;
            return v.ToString().Trim() == "";
        }

        protected override void UpdateTagFields(string tag, object v)
        {
            // Tag changes are passed on only when the field belongs to a document; a
            // validation-only field has none.
            if (!string.IsNullOrEmpty(tag) && m_document != null)
            {
                m_document.UpdateTagFields(tag, v);
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Rzuca wyjątek z komunikatem, gdy wartość jest nieprawidłowa. Puste pole nie jest
        /// sprawdzane, gdy jest niewymagane lub zablokowane.
        /// </summary>
        public void UserInputValidate(string input)
        {
            // Whitespace-only input skips the regex when NotRequired or ReadOnly is set. Any other
            // input, including blank input on a required field, goes to Validate.
            if (input.Trim() == "" && (m_attribute & (FieldAttribute.NotRequired | FieldAttribute.ReadOnly)) != 0)
                return;

            Validate(input);
        }

        protected virtual void Validate(string input)
        {
            // IsMatch finds a match anywhere in the input, so a pattern that must cover the whole
            // text needs ^ and $ anchors.
            if (!m_regex.IsMatch(input))
            {
                throw new Exception(m_strValidationErrorMessage);
            }
        }
        #endregion

        #region Drawing
        public void Draw(Graphics g, float scale)
        {
            if (!m_bVisible || IsEmpty())
                return;

            FieldDraw(g, scale);
        }

        public void Draw(Graphics g, float scale, int dx, int dy)
        {
            if (!m_bVisible || IsEmpty())
                return;

            // The shift by dx, dy is saved and restored around the drawing, so it does not carry
            // over to later drawing on the same Graphics.
            GraphicsState state = g.Save();
            g.TranslateTransform(dx, dy);
            FieldDraw(g, scale);
            g.Restore(state);
        }

        protected virtual void FieldDraw(Graphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            Font font = new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel);

            // Multi-line fields wrap inside the scaled rectangle; single-line text starts at the
            // top-left corner and is not clipped to the field width.
            if (IsMultiLine)
                g.DrawString(ValueFormat(), font, Brushes.Black, r);
            else
                g.DrawString(ValueFormat(), font, Brushes.Black, r.Left, r.Top);
        }

        public void XDraw(XGraphics g, float scale)
        {
            if (!m_bVisible || IsEmpty())
                return;

            FieldXDraw(g, scale);
        }

        protected virtual void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            // Unicode encoding with the font embedded lets characters outside the standard PDF
            // encodings be drawn.
            XFont font = new XFont("Arial", GetXFontSize(scale), XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always));

            // XTextFormatter wraps the text within the rectangle; the plain DrawString call draws
            // a single line anchored at the top-left.
            if (IsMultiLine)
                new XTextFormatter(g).DrawString(ValueFormat(), font, XBrushes.Black, new XRect(r.Left, r.Top, r.Width, r.Height), XStringFormats.TopLeft);
            else
                g.DrawString(ValueFormat(), font, XBrushes.Black, new XRect(r.Left, r.Top, r.Width, r.Height), XStringFormats.TopLeft);
        }
        #endregion

        #region Editing
        /// <summary>
        /// Przyciski pokazywane obok kontrolki edycji (sumator, wybór urzędu skarbowego).
        /// </summary>
        public void AddButton(Button b)
        {
            m_buttons.Add(b);
        }

        /// <summary>
        /// Pokazuje kontrolkę edycji na panelu strony w miejscu pola.
        /// </summary>
        public virtual void EditField(float scale)
        {
            // Returns without action for hidden fields or before SetFieldPanel has given the field
            // a panel.
            if (!m_bVisible || m_panel == null)
                return;

            Rectangle r = ScaleRect(scale);
            // Font and bounds follow the current scale, so the control lines up with the drawn
            // text at any zoom.
            m_editControl.Font = new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel);
            m_editControl.Location = r.Location;
            m_editControl.Width = r.Width;
            m_editControl.Height = r.Height;
            // Read-only fields still show their value, but in a disabled control.
            m_editControl.Enabled = (m_attribute & FieldAttribute.ReadOnly) != FieldAttribute.ReadOnly;

            // Text boxes get the edit form of the value; a check box casts Value to bool, so its
            // field must hold one.
            if (m_editControl is TextBox)
            {
                m_editControl.Text = EditValueFormat();
            }
            else if (m_editControl is CheckBox)
            {
                ((CheckBox)m_editControl).Checked = (bool)Value;
            }

            // The control is added to the panel only once; later edits reuse it.
            if (m_editControl.Parent != m_panel)
                m_panel.Controls.Add(m_editControl);
            m_editControl.Visible = true;
            m_editControl.BringToFront();

            // Przyciski obok pola, a gdy się nie mieszczą - pod nim
            int x = r.Right + 2;
            // Example: panel 800 px wide, field ending at 700, two 75-px buttons. The first fits
            // at x=702 because 777 <= 800. x then becomes 779, and 779+75 exceeds 800, so the
            // second button goes below the field, right-aligned to its edge at (625, Bottom+2).
            // Since x only grows, every later button also goes below.
            foreach (Button b in m_buttons)
            {
                if (x + b.Width > m_panel.ClientSize.Width)
                    b.Location = new Point(r.Right - b.Width, r.Bottom + 2);
                else
                    b.Location = new Point(x, r.Top);
                x += b.Width + 2;

                if (b.Parent != m_panel)
                    m_panel.Controls.Add(b);
                b.Visible = true;
                b.BringToFront();
            }

            m_bEditState = true;
            // Focus comes last, after the control has been made visible and brought to the front.
            m_editControl.Focus();
        }

        /// <summary>
        /// Zatwierdza edycję: poza edycją nic nie robi; przy błędnej wartości rzuca wyjątek
        /// i zostawia kontrolkę otwartą; inaczej zapisuje wartość i przelicza dokument.
        /// </summary>
        public virtual void UpdateField()
        {
            if (!m_bEditState)
                return;

            object v;
            // ComboBoxOpp yields its Krs, a check box its bool state, and any other control its
            // text.
            if (m_editControl is ComboBoxOpp)
                v = ((ComboBoxOpp)m_editControl).Krs;
            else if (m_editControl is CheckBox)
                v = ((CheckBox)m_editControl).Checked;
            else
                v = m_editControl.Text;

            // Only text input is checked. A failure throws before SetValue, leaving the old value
            // in place and the control open with m_bEditState still true.
            if (v is string)
                UserInputValidate((string)v);

            SetValue(v);
            // The control is hidden before the document rechecks the field, so InEditState is
            // already false during that check.
            CancelEdit();

            m_document.Validate(this);
        }

        /// <summary>
        /// Chowa kontrolkę edycji i przyciski bez zapisywania wartości.
        /// </summary>
        public void CancelEdit()
        {
            m_editControl.Visible = false;
            foreach (Button b in m_buttons)
            {
                b.Visible = false;
            }
            m_bEditState = false;
        }

        void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc discards the typed text and clears any error mark shown for the control.
            if (e.KeyCode == Keys.Escape)
            {
                CancelEdit();
                if (m_panel != null)
                    m_panel.SetError(m_editControl, "");
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Enter && !IsMultiLine)
            {
                // Enter commits only on single-line fields; in a multi-line box it falls through
                // and inserts a new line. A validation failure shows its message beside the
                // control, which stays open for correction.
                try
                {
                    UpdateField();
                    if (m_panel != null)
                        m_panel.SetError(m_editControl, "");
                }
                catch (Exception ex)
                {
                    if (m_panel != null)
                        m_panel.SetError(m_editControl, ex.Message);
                }
                // Marked handled in both branches, so the key is not passed on as input.
                e.Handled = e.SuppressKeyPress = true;
            }
        }
        #endregion

        #region AutoComplete
        /// <summary>
        /// Lista autouzupełniania kategorii; ta sama kolekcja dla wszystkich pól kategorii.
        /// </summary>
        protected static AutoCompleteStringCollection GetAutoCompleteList(Kategoria kategoria)
        {
            AutoCompleteStringCollection list;
            // Each list is created on first request and then reused, so all text boxes of a
            // category share one list and a new entry appears in all of them.
            if (!s_autoComplete.TryGetValue(kategoria, out list))
            {
                list = new AutoCompleteStringCollection();
                s_autoComplete.Add(kategoria, list);
            }
            return list;
        }

        internal static void AddAutoCompleteText(Kategoria kategoria, object v)
        {
            // NieDotyczy and null are never recorded; blank entries and exact duplicates are
            // skipped after trimming.
            if (kategoria == Kategoria.NieDotyczy || v == null)
                return;

            string s = v.ToString().Trim();
            AutoCompleteStringCollection list = GetAutoCompleteList(kategoria);
            if (s != "" && !list.Contains(s))
                list.Add(s);
        }

        static DataSet CreateAutoCompleteDataSet()
        {
            // Layout shared by load and save: one Item table with string columns Kategoria and
            // Text.
            DataSet ds = new DataSet("AutoComplete");
            DataTable t = ds.Tables.Add("Item");
            t.Columns.Add("Kategoria", typeof(string));
            t.Columns.Add("Text", typeof(string));
            return ds;
        }

        /// <summary>
        /// Wczytuje listy autouzupełniania z folderu danych programu.
        /// </summary>
        public static void LoadAutoComplete()
        {
            DataSet ds = CreateAutoCompleteDataSet();
            DataSetFile.ReadData(ds, AutoCompleteFile);
            foreach (DataRow row in ds.Tables["Item"].Rows)
            {
                // Categories are stored by enum name; a name Enum.Parse does not know throws and
                // stops loading the remaining rows.
                Kategoria kategoria = (Kategoria)Enum.Parse(typeof(Kategoria), row["Kategoria"].ToString());
                // Going through AddAutoCompleteText means duplicates in the file collapse and
                // NieDotyczy rows are dropped.
                AddAutoCompleteText(kategoria, row["Text"]);
            }
        }

        public static void SaveAutoComplete()
        {
            DataSet ds = CreateAutoCompleteDataSet();
            foreach (KeyValuePair<Kategoria, AutoCompleteStringCollection> item in s_autoComplete)
            {
                foreach (string s in item.Value)
                {
                    // One row per text, keyed by the category's enum name, which is the form
                    // LoadAutoComplete parses back.
                    ds.Tables["Item"].Rows.Add(item.Key.ToString(), s);
                }
            }
            DataSetFile.WriteData(ds, AutoCompleteFile);
        }
        #endregion
    }
}
