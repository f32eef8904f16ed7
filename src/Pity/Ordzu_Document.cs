/*
 * Describes a one-page form bound to Pdf\ordzu.pdf and Png\ordzu.png. It holds the NIP fields of
 * the taxpayer and the spouse, the names, birth dates and PESEL numbers of both, and a large
 * justification field "13". Each personal field carries a Tag of the form Podatnik.X or
 * Malzonek.X. EnableMalzonek sets the spouse's fields editable or read-only from m_bPodatnik.
 * DisplayWarningMessages reports an error only while field 13 is empty.
 */
using System;
using System.Drawing;

namespace Pity
{
    public class Ordzu_Document : Document
    {
        public Ordzu_Document( Documents docs, bool bPodatnik )
            : base( docs,bPodatnik)
        {
            m_pdfName = "Pdf\\ordzu.pdf";
            m_docType = DocType.Ordzu_Document;
        }

        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();
            // GetField("13") is dereferenced without a check, so it relies on DocumentNew having
            // created field 13.
            PageField pf = GetField("13");
            // Uwagi Nie wymagane
            UpdateErrorMessage(WarningType.Null, pf.Name, "");
            // Wymagane
            if (pf.IsEmpty())
                UpdateErrorMessage(WarningType.Error, pf.Name, "Wpisz treść uzasadnienia");
        }

        public override void DocumentNew()
        {            
            // The post-increment gives this page index 0 and leaves pn at 1.
            int pn = 0;
            PageField pf;
            Page page = new Page(this, pn++);

            pf = page.AddNipField("1", new Rectangle(104, 112, 329, 26));
            pf.Tag = "Podatnik.Nip";
            
            pf = page.AddNipField("2", new Rectangle(490, 112, 329, 26));
            pf.Tag = "Malzonek.Nip";

            pf = page.AddTextField("5", new Rectangle(114, 432, 470, 25), Field.Kategoria.Nazwisko);
            // Each text, date and PESEL field starts empty.
            pf.SetValue("");
            pf.Tag = "Podatnik.Name";

            pf = page.AddTextField("6", new Rectangle(600, 432, 470, 25), Field.Kategoria.Imie);
            pf.SetValue("");
            pf.Tag = "Podatnik.Surname";

            // Data urodzenia
            pf = page.AddDateField("7", new Rectangle(114, 475, 470, 25));
            pf.SetValue("");
            pf.Tag = "Podatnik.BirdthDate";

            // Pesel
            pf = page.AddPeselField("8", new Rectangle(600, 475, 470, 25));
            pf.SetValue("");
            pf.Tag = "Podatnik.Pesel";

            pf = page.AddTextField("9", new Rectangle(114, 555, 470, 25), Field.Kategoria.Nazwisko);
            pf.SetValue("");
            pf.Tag = "Malzonek.Name";

            pf = page.AddTextField("10", new Rectangle(600, 555, 470, 25), Field.Kategoria.Imie);
            pf.SetValue("");
            pf.Tag = "Malzonek.Surname";

            // Data urodzenia
            pf = page.AddDateField("11", new Rectangle(114, 598, 470, 25));
            pf.SetValue("");
            pf.Tag = "Malzonek.BirdthDate";

            // Pesel
            pf = page.AddPeselField("12", new Rectangle(600, 598, 470, 25));
            pf.SetValue("");
            pf.Tag = "Malzonek.Pesel";
                        
            // Uzasadnienie
            pf = page.AddTextField(
                String.Format("{0}", "13"), new RectangleF(110, 690, 970, 700), 2000
                );

            page.ImageName = "Png\\ordzu.png";
            m_pages.Add(page);

            // Runs after the page is added to m_pages, so fields 2 and 9 to 12 already exist when
            // their attribute is set.
            EnableMalzonek();
        }

        public override void Validate(PageField pf)
        {
            // Adds no checks of its own beyond the base validation.
            base.Validate(pf);            
        }

        private void EnableMalzonek()
        {
            Field.FieldAttribute attr;
            // When m_bPodatnik is set, the spouse NIP and fields 9 to 12 are read-only (the range
            // stops before 13); the justification stays editable. Otherwise they stay editable.
            if (m_bPodatnik)
                attr = Field.FieldAttribute.ReadOnly;
            else
                attr = Field.FieldAttribute.Normal;

            // Nip
            SetFieldAttribute(new string[] { "2" }, attr);

            // Pole do wpisania informacji
            SetFieldAttribute(9, 13, attr);
        }          
    }
}
