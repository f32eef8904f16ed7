/*
 * Builds and checks a two-page form for a taxpayer and a spouse on top of Document. DocumentNew
 * places every input on page one at fixed pixel rectangles over a background image. It names
 * fields by number and tags the personal ones as person plus attribute, while page two carries
 * only its image. EnableMalzonek must run after the fields exist, because it sets attributes on
 * the spouse's fields by name. Validate adds a checkbox-group check for row 29 before the base
 * validation, and DisplayWarningMessages adds year-range errors after the base warnings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace Pity
{
    public class PIT_2K_Document : Document
    {
        public PIT_2K_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = @"Pdf\pit-2k.pdf";
            m_docType = DocType.PIT_2K_Document;
        }

        /// <summary>
        /// Left with no body, so this hook does nothing on this form; the NIP fields are tagged
        /// directly in DocumentNew instead.
        /// </summary>
        protected override void SetNipTag()
        {
        }

        public override void Validate(PageField pf)
        {
            // Hands the four row 29 checkboxes to the shared checkbox rule, then lets the base
            // class validate the same field.
            CheckBoxesOneOrMore(pf, "29.1", "29.2", "29.3", "29.4");
            base.Validate(pf);
        }

        /// <summary>
        /// Adds thirteen fields for one person in five rows, spaced cy apart starting at (x, y).
        /// Names are consecutive numbers from startName, so a start of 3 yields 3 to 15 and a start
        /// of 16 yields 16 to 28. Tags join person and attribute, e.g. Podatnik.City. Adding or
        /// removing a field here shifts every later name.
        /// </summary>
        protected void AddPodatnikData(Page p, string person, int startName, int x, int y, float cy)
        {
            // Wiersz 1
            float cyi = y + cy * 0;
            PageField pageField;
            // startName is a by-value copy, so these post-increments never change the caller's
            // number.
            string str = (startName++).ToString();
            // Row positions are truncated to int: with y 461 and cy 46.6, row two is at 507.6 and
            // is drawn at 507.
            pageField = p.AddTextField(str, new Rectangle(x, (int)cyi, 480 + 10, 28), 81);
            pageField.SetValue("");
            pageField.Tag = person + ".Name";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 486 + 20, (int)cyi, 480 + 10, 28), 30);
            pageField.SetValue("");
            pageField.Tag = person + ".Surname";

            // Wiersz 2
            cyi = y + cy * 1;
            str = (startName++).ToString();
            pageField = p.AddDateField(str, new Rectangle(x + 28 + 340, (int)cyi, 250, 28));
            pageField.SetValue("");
            pageField.Tag = person + ".BirdthDate";

            // Wiersz 3
            cyi = y + cy * 2;
            str = (startName++).ToString();
            // Unlike its neighbours this field gets no SetValue, so it keeps whatever value
            // AddPolskaField gives it.
            pageField = p.AddPolskaField(str, new Rectangle(x, (int)cyi, 200, 28));
            pageField.Tag = person + ".Country";

            str = (startName++).ToString();
            pageField = p.AddWojewodztwoField(str, new Rectangle(x + 38 + 178, (int)cyi, 420, 28));
            pageField.SetValue("");
            pageField.Tag = person + ".Wojewodztwo";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 664, (int)cyi, 300, 28), 36);
            pageField.SetValue("");
            pageField.Tag = person + ".Powiat";

            // Wiersz 4
            cyi = y + cy * 3;
            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x, (int)cyi, 250, 28), 36);
            pageField.SetValue("");
            pageField.Tag = person + ".Gmina";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 261, (int)cyi, 500, 28), 65);
            pageField.SetValue("");
            pageField.Tag = person + ".Street";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 779, (int)cyi, 90, 28), 9);
            pageField.SetValue("");
            pageField.Tag = person + ".NrDomu";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 892, (int)cyi, 90, 28), 10);
            pageField.SetValue("");
            pageField.Tag = person + ".NrLokalu";

            // Wiersz 5
            cyi = y + cy * 4;
            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x, (int)cyi, 410, 28), 56);
            pageField.SetValue("");
            pageField.Tag = person + ".City";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 430, (int)cyi, 150, 28));
            // Accepts exactly two digits, a hyphen and three digits: 00-950 passes, while 00950 or
            // 0-950 fails with the message below.
            pageField.SetRegexPattern("^[0-9][0-9]-[0-9][0-9][0-9]$");
            pageField.ValidationErrorMessage = "Wpisz kod pocztowy";
            pageField.SetValue("");
            pageField.Tag = person + ".PostCode";

            str = (startName++).ToString();
            pageField = p.AddTextField(str, new Rectangle(x + 598, (int)cyi, 380, 28), 56);
            pageField.SetValue("");
            pageField.Tag = person + ".Poczta";
        }

        public override void DocumentNew()
        {
            int i = 0;
            PageField pageField;
            float cy = 46.6f; // Height (68) / 1,6 * 1,1;

            Page page = new Page(this, i++);
            pageField = page.AddNipPeselField("1", new Rectangle(140, 92, 325, 26));
            pageField.Tag = "Podatnik.Nip";

            pageField = page.AddNipPeselField("2", new Rectangle(641, 92, 325, 26));
            pageField.Tag = "Malzonek.Nip";
            // The taxpayer block takes names 3 to 15 at y 461, and the spouse block takes 16 to 28
            // at y 740. The gap of 279 pixels exceeds the 4 x 46.6 = 186.4 pixels one block spans.
            AddPodatnikData(page, "Podatnik", 3, 105, 461, cy);
            AddPodatnikData(page, "Malzonek", 16, 105, 740, cy);

            // Only 29.1 starts checked.
            pageField = page.AddCheckedField("29.1", new Rectangle(45 + 33, 1029, 15, 15));
            pageField.SetValue(true);
            pageField = page.AddCheckedField("29.2", new Rectangle(45 + 33, 1060, 15, 15));
            pageField = page.AddCheckedField("29.3", new Rectangle(45 + 33, 1110, 15, 15));
            pageField = page.AddCheckedField("29.4", new Rectangle(45 + 33, 1161, 15, 15));

            pageField = page.AddCurrencyField("30", new Rectangle(492, 1257, 270, 26));
            pageField = page.AddCurrencyField("31", new Rectangle(199, 1349, 270, 26));

            // Years 32 and 33 are flagged NotRequired; 34 does not get the flag.
            pageField = page.AddYearField("32", new Rectangle(603, 1394, 124, 26));
            pageField.Attribute |= PageField.FieldAttribute.NotRequired;
            pageField = page.AddYearField("33", new Rectangle(930, 1394, 124, 26));
            pageField.Attribute |= PageField.FieldAttribute.NotRequired;
            pageField = page.AddYearField("34", new Rectangle(466, 1447, 124, 26));
            pageField = page.AddCurrencyField("35", new Rectangle(762, 1447, 245, 26));

            page.ImageName = @"Png\pit-2k_1.png";
            m_pages.Add(page);

            page = new Page(this, i++);
            page.ImageName = @"Png\pit-2k_2.png";
            m_pages.Add(page);

            // Must come after field creation, since attributes are applied to fields looked up by
            // name.
            EnableMalzonek();
        }

        /// <summary>
        /// When m_bPodatnik is true, the spouse's fields become ReadOnly; otherwise they become
        /// Normal. It sets field 2 and the numeric range 16 to 30, which holds the spouse block 16
        /// to 28.
        /// </summary>
        private void EnableMalzonek()
        {
            PageField.FieldAttribute fieldAttribute;

            if (m_bPodatnik)
                fieldAttribute = PageField.FieldAttribute.ReadOnly;
            else
                fieldAttribute = PageField.FieldAttribute.Normal;

            // W sekcjach Malzonka nie modyfikujemy wiersza 29.1. (CheckBox zdarzenia przychodów.)
            string[] fieldTags = new string[] {"2"};
            SetFieldAttribute(fieldTags, fieldAttribute);

            SetFieldAttribute(16, 30, fieldAttribute);
        }

        protected override void DisplayWarningMessages()
        {
            // Base warnings come first. Then the earlier errors of the three year fields are
            // cleared, so a corrected year does not keep a stale message.
            base.DisplayWarningMessages();

            PageField pageField = null;
            int year;

            ClearErrorMessage("32", "33", "34");
         
            // Empty years are skipped, and a filled year is parsed with Convert.ToInt32. Field 32
            // must be at least 1990, field 33 at least 2002, and field 34 between 2002 and 2006
            // inclusive, so 2007 in field 34 adds an error.
            pageField = GetField("32");
            if (false == pageField.IsEmpty())
            {
                year = Convert.ToInt32(pageField.Value);
                if (year < 1990)
                    UpdateErrorMessage(WarningType.Error, pageField.Name, "Rok nie może być mniejszy niż 1990");
            }
  
            pageField = GetField("33");
            if (false == pageField.IsEmpty())
            {
                year = Convert.ToInt32(pageField.Value);
                if (year < 2002)
                    UpdateErrorMessage(WarningType.Error, pageField.Name, "Rok nie może być mniejszy niż 2002");
            }
   
           pageField = GetField("34");
           if (false == pageField.IsEmpty())
            {
                year = Convert.ToInt32(pageField.Value);
                if (year < 2002 || year > 2006)
                    UpdateErrorMessage(WarningType.Error, pageField.Name, "Rok musi się zawierać w przedziale 2002-2006");
            }
        }
     }
}
