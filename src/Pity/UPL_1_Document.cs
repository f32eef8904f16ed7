/*
 * Describes the two-page UPL-1 document. The constructor sets the PDF path and the document type,
 * and sets the PESEL to the placeholder "?". DocumentNew places every input field as a rectangle
 * on a page image and stores both pages in m_pages. Most field names come from a running titleRow
 * counter that is reset at a few points, so each field's name follows from the order of the calls.
 * The three getter overrides read fields "4.1", "4.2" and "49" back out, and they only work after
 * DocumentNew has created them.
 */
using System;
using System.Drawing;

namespace Pity
{
    /// <summary>
    /// Dokument w wersji elektronicznej
    /// </summary>
    public class UPL_1_Document : Document
    {
        /// <summary>
        /// Tworzenie nowego dokumentu UPL-1.
        /// </summary>
        public UPL_1_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            // These are relative paths. Field rectangles in DocumentNew are given in the
            // coordinate space of the page images named there.
            m_pdfName = "Pdf\\upl-1.pdf";
            m_docType = DocType.UPL_1_Document;
            // GetPodatnikPesel returns this value unchanged. The PESEL field created in
            // DocumentNew is not read back into it.
            m_strPesel = "?";
        }

        /// <summary>
        /// Tworzy dokument
        /// </summary>
        public override void DocumentNew()
        {
            Int32 pagenumber = 0;

            // Tytul pierwszej pagei.
            Int32 titleRow = 45;

			PageField pageField;

            Page CurrentPage = new Page(this, pagenumber++);

			pageField = CurrentPage.AddNipField("1",
				new RectangleF(89f, 92f, 383f, 28f));
			pageField.Tag = "Podatnik.Nip";

			pageField = CurrentPage.AddUSTextField("2",
				new RectangleF(102f, 416f, 996f, 28f));

			// Fields 3.1 and 3.2 are read-only checkboxes, and 3.2 is preset to true, so the user
			// cannot change this choice.
			pageField = CurrentPage.AddCheckedField("3.1",
				new RectangleF(320f, 562f, 15f, 15f));
			pageField.Attribute = Field.FieldAttribute.ReadOnly;

			pageField = CurrentPage.AddCheckedField("3.2",
				new RectangleF(748f, 562f, 15f, 15f));
			pageField.Attribute = Field.FieldAttribute.ReadOnly;
			pageField.SetValue(true);

            //  Dane osoby skadającej deklarację.
            pageField = CurrentPage.AddTextField("4.1",
                new RectangleF(101f, 602f, 997f, 28f));
            // Only page-one fields receive "Podatnik.*" tags. None of the page-two fields is
            // tagged.
            pageField.Tag = "Podatnik.Name";
			
			pageField = CurrentPage.AddTextField("4.2",
                new RectangleF(101.0f, 640.0f, 997.0f, 28.0f));
			pageField.Tag = "Podatnik.Surname";
			pageField.Attribute |= Field.FieldAttribute.NotRequired;

            // Miejsce zamieszkania.
			titleRow = 5;
			// The counter starts at 5 here, so page one gets names 5 to 14 for the address
			// (Country 5 through Poczta 14). Names 15 to 17 are the extra text lines, 18 is the
			// NIP, 19 the PESEL, and 20 and 21 are the last two text lines.
			pageField = CurrentPage.AddPolskaField((titleRow++).ToString(),
				new RectangleF(102f, 742f, 202f, 28f));
			pageField.Tag = "Podatnik.Country";
			pageField = CurrentPage.AddWojewodztwoField((titleRow++).ToString(),
				new RectangleF(312f, 742f, 479f, 28f));
			pageField.Tag = "Podatnik.Wojewodztwo";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(799f, 742f, 299f, 28f));
            pageField.Tag = "Podatnik.Powiat";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(102f, 787f, 244f, 28f));
            pageField.Tag = "Podatnik.Gmina";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(353f, 787f, 519f, 28f));
            pageField.Tag = "Podatnik.Street";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(882f, 787f, 104f, 28f));
            pageField.Tag = "Podatnik.NrDomu";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(994f, 787f, 103f, 28f));
            pageField.Tag = "Podatnik.NrLokalu";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(102f, 834f, 424f, 28f));
            pageField.Tag = "Podatnik.City";

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(535f, 834f, 213f, 28f));
            pageField.Tag = "Podatnik.PostCode";
            // The pattern accepts exactly two digits, a dash and three digits. "00-950" passes,
            // while "00950" and "0-950" fail and show the error message.
            pageField.SetRegexPattern(@"^[0-9][0-9]-[0-9][0-9][0-9]$");
            pageField.ValidationErrorMessage = "Wpisz kod pocztowy";
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(757f, 834f, 339f, 28f));
            pageField.Tag = "Podatnik.Poczta";

            // Dodatkowe informacje

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(101f, 927f, 997f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(101f, 974f, 997f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(102f, 1020f, 997f, 28f));

            // Podmiot upowazniający

            pageField = CurrentPage.AddNipField((titleRow++).ToString(),
                new RectangleF(147f, 1206f, 381f, 28f));

            pageField = CurrentPage.AddPeselField((titleRow++).ToString(),
                new RectangleF(677, 1206, 324, 28));

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(102f, 1252f, 996f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(102f, 1299f, 994f, 28f));

            CurrentPage.ImageName = "Png\\upl-1_1.png";
            m_pages.Add(CurrentPage);

            //  Strona druga.
            CurrentPage = new Page(this, pagenumber++);

            // Page two continues the same counter. Names 22 to 31 form the second address block,
            // with 30 as its postcode. Names 32 to 34 are text lines, 35 and 36 are dates, and 37
            // to 39 are text fields.
            pageField = CurrentPage.AddPolskaField((titleRow++).ToString(),
                new RectangleF(94f, 137f, 208f, 28f));
            pageField = CurrentPage.AddWojewodztwoField((titleRow++).ToString(),
                new RectangleF(310f, 137f, 440f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(757f, 137f, 333f, 28f));

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94f, 184f, 258f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(359f, 184f, 506f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(875f, 184f, 104f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(987f, 184f, 102f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(95, 230, 424, 28));

			pageField = CurrentPage.AddTextField((titleRow++).ToString(),
				new RectangleF(526, 230, 160, 28));
			pageField.SetRegexPattern(@"^[0-9][0-9]-[0-9][0-9][0-9]$");
			pageField.ValidationErrorMessage = "Wpisz kod pocztowy";

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(694f, 230f, 395f, 28f));

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94f, 323f, 996f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94f, 370f, 996f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94f, 415f, 996f, 28f));

            pageField = CurrentPage.AddDateField((titleRow++).ToString(),
                new RectangleF(330, 507, 254, 28));
            pageField = CurrentPage.AddDateField((titleRow++).ToString(),
                new RectangleF(832, 507, 254, 28));
            pageField.Attribute |= Field.FieldAttribute.NotRequired;

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94, 648, 492, 28));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(596, 648, 492, 28));

            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94, 694, 492, 28));
            // Resetting the counter to 41 means no field named "40" is created.
            titleRow = 41;
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94f, 741f, 492f, 28f));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(596, 741, 492, 28));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94, 787, 492, 28));
            // Resetting to 45 skips "44", and the explicit "49" below skips "48". Page two
            // therefore ends with fields 45, 46, 47 and 49.
            titleRow = 45;
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94, 834, 492, 28));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(596, 834, 492, 28));
            pageField = CurrentPage.AddTextField((titleRow++).ToString(),
                new RectangleF(94, 880, 492, 28));

            pageField = CurrentPage.AddDateField("49",
                new RectangleF(465, 927, 255, 28));

            CurrentPage.ImageName = "Png\\upl-1_2.png";
            m_pages.Add(CurrentPage);

			// The name "2" passed here refers to the field created earlier by AddUSTextField on
			// page one.
			AddUrzedySkarboweButton("2");
        }

		/// <summary>
		/// Nazwa skrócona podatnika
		/// </summary>
		public override string GetPodatnikShortName()
		{
			// The result joins the text of field 4.2, a space and the text of field 4.1. Values
			// "A" and "B" give "A B", and two empty fields give " ". A null Value in either field
			// throws.
			string ret = GetField("4.2").Value.ToString();
			ret += " ";
			ret += GetField("4.1").Value.ToString();

			return ret;
		}

		/// <summary>
		/// Pesel podatnika
		/// </summary>
		public override string GetPodatnikPesel()
		{
			return m_strPesel;
		}

		/// <summary>
		/// Rok
		/// </summary>
		public override string GetPodatnikYear()
		{
			// The text of date field 49 is returned exactly as its Value's ToString produces it.
			return GetField("49").Value.ToString();
		}

    }
}
