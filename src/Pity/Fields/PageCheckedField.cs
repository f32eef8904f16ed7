/*
 * A check-box field. A CheckBoxEx linked back to this field becomes the edit control before the
 * base Init runs, and the value starts as false. When an edit is committed, the document's events
 * run again. Screen and PDF drawing both print the ValueFormat text centred in the scaled
 * rectangle.
 */
using System.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Pity
{
    /// <summary>
    /// Kratka do zaznaczenia; wartość to bool, zaznaczenie rysowane jako X.
    /// </summary>
    public class PageCheckedField : PageField
    {
        public PageCheckedField(Document doc, RectangleF r, Page p)
        {
            // SetValue(false) comes after Init, so the field starts unchecked once the base setup
            // has run.
            Init(doc, r, p);
            m_type = FieldType.Boolean;
            SetValue(false);
        }

        protected override void Init(Document doc, RectangleF r, Page p)
        {
            CheckBoxEx chb = new CheckBoxEx();
            chb.PageField = this;
            m_editControl = chb;
            base.Init(doc, r, p);
        }

        /// <summary>
        /// Po zatwierdzeniu kratki dokument wykonuje też zdarzenia zależne od kratek (korekta i
        /// ORD-ZU).
        /// </summary>
        public override void UpdateField()
        {
            // Without an open edit there is nothing to commit, so the document's events are not
            // run either.
            if (!InEditState)
                return;

            base.UpdateField();
            // Runs after base.UpdateField, so the events see the committed value.
            m_document.RunEvents(false);
        }

        protected override string ValueFormat()
        {
            return "X";
        }

        protected override void FieldDraw(Graphics g, float scale)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // NoClip lets the X reach past a very small box instead of being cut off.
            sf.FormatFlags = StringFormatFlags.NoClip;

            g.DrawString(ValueFormat(), new Font("Arial", GetFontSize(scale), GraphicsUnit.Pixel), Brushes.Black, ScaleRectF(scale), sf);
        }

        protected override void FieldXDraw(XGraphics g, float scale)
        {
            RectangleF r = ScaleRectF(scale);
            // Unicode encoding and an embedded font make the PDF render the mark without depending
            // on the fonts where it is opened.
            XFont font = new XFont("Arial", GetXFontSize(scale), XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode, PdfFontEmbedding.Always));

            g.DrawString(ValueFormat(), font, XBrushes.Black, new XRect(r.Left, r.Top, r.Width, r.Height), XStringFormats.Center);
        }
    }
}
