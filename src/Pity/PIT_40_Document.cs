/*
 * Describes the PIT-40 form as three pages of numbered fields laid over page images and a PDF, and
 * keeps its computed fields consistent. DocumentNew creates every field, naming most of them from
 * one running counter that the static helpers advance by reference, so the numbers that Validate
 * and the Get methods look up depend on the order of those calls. Validate turns three groups of
 * check boxes into pick-one groups, then recomputes the table columns, totals, tax and final
 * balance from the entered amounts before calling the base class. The Get methods read the office,
 * taxpayer and tax values back out by field number.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using O2S.Components.PDFRender4NET;
using System.Xml.Schema;
using System.Resources;
using System.Xml.XPath;

namespace Pity {
  /// <summary>
  /// Form-specific subclass; the base Document supplies the pages, GetField and the numeric d[...]
  /// indexer used in Validate.
  /// </summary>
  public class PIT_40_Document : Document {
    public PIT_40_Document(Documents docs, bool bPodatnik)
      : base(docs, bPodatnik) {
      // Background PDF for the form; the image for each page is set separately in DocumentNew.
      m_pdfName = "Pdf\\pit-40.pdf";
      m_docType = DocType.PIT_40_Document;
    }

    /// <summary>
    /// Overridden with an empty body, so this form runs no code of its own at this step.
    /// </summary>
    protected override void SetNipTag() {
    }

    public override void DocumentNew() {
      int iPage = 0;
      // x, xs and y are the left edge, width and top of the amount fields, and ys is the 46.6-unit
      // pitch between stacked fields.
      float x = 715.0f;
      float xs = 240.0f;

      float y;
      float ys = 46.6f;
      // Running field number; it is reset to 8 and later to 35 before each numbered block, and
      // only increases after that.
      int kName = 45;
      // Index into bVisible that AddTable reads from; it comes back as 40 after the table.
      int kMaxField = 0;

      float yAddress = 534.0f;
      // Ten rows of four cells for AddTable, one per column from left to right: 0 leaves the cell
      // empty, and n > 0 adds a field shifted down n-1 rows. Row 0 is 1,1,2,2, so fields 37 and 38
      // are drawn one row lower, beside 39 and 40. Row 2 is all zero and gets no fields. In total
      // the 40 entries produce fields 35 to 65.
      int[] bVisible = { 1, 1, 2, 2, 1, 1, 
                         0, 0, 0, 0, 0, 0, 
                         1, 0, 1, 1, 1, 
                         0, 1, 1, 1, 
                         0, 1, 1, 1, 1, 
                         1, 1, 1, 1, 1, 
                         1, 1, 1, 1, 1, 
                         1, 1, 1, 1 };

      // Page 1 holds fields 1 to 33; names 1, 4, 5, the 6.x and 7.x boxes and 33 are given
      // literally, and the rest come from kName.
      Page page = new Page(this, iPage++);
      PageField pf;
      pf = page.AddNipField("1", new Rectangle(78, 94, 383, 26));
      pf.Tag = "Płatnik.Nip";
      pf = page.AddYearField("4", new Rectangle(542, 282, 118, 26));
      pf.Tag = "Tax.Year";
      pf = page.AddUSTextField("5", new Rectangle(102, 512, 994, 26));
      pf = page.AddCheckedField("6.1", new Rectangle(406, 559, 15, 15));
      // Default choice in the 6.x pair; Validate clears the partner box whenever one box is turned
      // on.
      pf.SetValue(true);
      pf = page.AddCheckedField("6.2", new Rectangle(625, 559, 15, 15));
      pf = page.AddCheckedField("7.1", new Rectangle(189, 701, 15, 15));
      pf = page.AddCheckedField("7.2", new Rectangle(607, 701, 15, 15));
      // Default choice in the 7.x pair, kept exclusive by Validate in the same way.
      pf.SetValue(true);

      // Numbering restarts at 8. Field 8 comes first, then 9–18 for the first address block, 19–22
      // for the taxpayer identity and 23–32 for the second address, which is why the check box
      // after them is literally named 33.
      kName = 8;
      pf = page.AddTextField(String.Format("{0}", kName++), new RectangleF(103, 742, 980, 70));
      pf.Attribute = Field.FieldAttribute.ReadOnly;
      yAddress = 883.0f;
      AddAddressSiedziby(ref kName, yAddress, page);

      // Field 19 is the single NIP/PESEL field that both GetPodatnikNip and GetPodatnikPesel
      // return.
      pf = page.AddNipPeselField(String.Format("{0}", kName++), new Rectangle(184, 1114, 324, 26));
      pf.Tag = "Podatnik.Nip";
      pf = page.AddDateField(String.Format("{0}", kName++), new RectangleF(724, 1114, 250, 26));
      pf.Tag = "Podatnik.BirdthDate";
      pf = page.AddTextField(String.Format("{0}", kName++), new RectangleF(106, 1162, 450, 26));
      pf.Tag = "Podatnik.Name";
      pf = page.AddTextField(String.Format("{0}", kName++), new RectangleF(607, 1162, 450, 26));
      pf.Tag = "Podatnik.Surname";
      yAddress = 1254.0f;
      AddAddressZamieszkania(ref kName, yAddress, page);
      pf = page.AddCheckedField("33", new Rectangle(804, 1446, 15, 15));
      page.ImageName = "Png\\pit-40_1.png";
      m_pages.Add(page);

      // Page 2 holds the 34.x pick-one group, the table 35–65 and fields 66–74.
      page = new Page(this, iPage++);
      pf = page.AddCheckedField("34.1", new Rectangle(105, 141, 15, 15));
      pf = page.AddCheckedField("34.2", new Rectangle(452, 141, 15, 15));
      pf = page.AddCheckedField("34.3", new Rectangle(105, 175, 15, 15));
      pf = page.AddCheckedField("34.4", new Rectangle(452, 175, 15, 15));
      pf = page.AddCheckedField("34.5", new Rectangle(793, 175, 15, 15));
      // Table numbering starts at 35 and kMaxField at 0 so that AddTable reads bVisible from its
      // first cell; both come back advanced, kName to 66.
      kName = 35;
      kMaxField = 0;
      y = 463.0f;
      AddTable(page, ref kName, ref kMaxField, y, ys, bVisible);

      // Fields 66, 67 and 68 are stacked 46.6 apart, then text field 69.
      y = 975.0f;
      x = 847.0f;
      xs = 240.0f;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddTextField(String.Format("{0}", kName++), new RectangleF(305, 1116, 530, 70));

      // This works out to 1158, putting field 70 below text box 69; fields 71 to 74 then start at
      // 1300.
      y = 1044.0f - 46.0f + 160.0f;
      x = 847.0f;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      y = 1300;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26));
      page.ImageName = "Png\\pit-40_2.png";
      m_pages.Add(page);

      // Page 3 continues the numbering with 75–77, text field 78, field 79, then the short amounts
      // 80–82; kName ends at 83.
      page = new Page(this, iPage++);
      y = 138.0f;
      x = 855.0f;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26));
      pf = page.AddTextField(String.Format("{0}", kName++), new RectangleF(313, 280, 530, 70));

      y = 321.0f;
      x = 855.0f;
      pf = page.AddCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      y = 418.0f;
      pf = page.AddShortCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddShortCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26)); y += ys;
      pf = page.AddShortCurrencyField(String.Format("{0}", kName++), new RectangleF(x, y, xs, 26));
      page.ImageName = "Png\\pit-40_3.png";
      m_pages.Add(page);

      // Locks the fields that Validate overwrites: the totals from 62 onward here, then the listed
      // results 71, 72, 74, 77, 80, 81 and 82. Column three of the table is already locked inside
      // AddTable.
      SetFieldAttribute(62, 66, Field.FieldAttribute.ReadOnly);
      string[] sa = { "71", "72", "74", "77", "80", "81", "82" };
      SetReadOnlyFieldAttribute(sa);

      // Attached to field 5, the same office field that GetUSName and GetUSAccount read.
      AddUrzedySkarboweButton("5");
    }

    /// <summary>
    /// Adds ten text fields in three rows at y, y+46 and y+93, numbered from kName, which comes
    /// back ten higher. Unlike AddAddressZamieszkania it sets no tags.
    /// </summary>
    static void AddAddressSiedziby(ref int kName, float y, Page p)
        {
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y, 200, 26));
            p.AddWojewodztwoField(String.Format("{0}", kName++), new RectangleF(319, y, 400, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(765, y, 300, 26));

            p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y + 46.0f, 250, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(368, y + 46.0f, 500, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(882, y + 46.0f, 100, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(994, y + 46.0f, 100, 26));

            p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y + 93.0f, 400, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(534, y + 93.0f, 155, 26));
            p.AddTextField(String.Format("{0}", kName++), new RectangleF(703, y + 93.0f, 395, 26));
        }

        /// <summary>
        /// Uses the same ten-field layout as AddAddressSiedziby, but each field gets a Podatnik.*
        /// tag, and the postal code must be two digits, a hyphen and three digits, e.g. 12-345.
        /// </summary>
        static void AddAddressZamieszkania(ref int kName, float y, Page p)
        {
            PageField f;
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y, 200, 26));
            f.Tag = "Podatnik.Country";
            f = p.AddWojewodztwoField(String.Format("{0}", kName++), new RectangleF(319, y, 400, 26));
            f.Tag = "Podatnik.Wojewodztwo";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(765, y, 300, 26));
            f.Tag = "Podatnik.Powiat";

            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y + 46.0f, 250, 26));
            f.Tag = "Podatnik.Gmina";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(368, y + 46.0f, 500, 26));
            f.Tag = "Podatnik.Street";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(882, y + 46.0f, 100, 26));
            f.Tag = "Podatnik.NrDomu";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(994, y + 46.0f, 100, 26));
            f.Tag = "Podatnik.NrLokalu";

            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(103, y + 93.0f, 400, 26));
            f.Tag = "Podatnik.City";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(534, y + 93.0f, 155, 26));
            f.Tag = "Podatnik.PostCode";
            f.SetRegexPattern("^[0-9][0-9]-[0-9][0-9][0-9]$");
            f.ValidationErrorMessage = "Wpisz kod pocztowy";
            f = p.AddTextField(String.Format("{0}", kName++), new RectangleF(703, y + 93.0f, 395, 26));
            f.Tag = "Podatnik.Poczta";
        }

        /// <summary>
        /// Lays out ten rows of up to four amount columns at x 375, 557, 737 and 919, reading four
        /// bVisible entries per row starting at index cell. A field's top is y + cy*r + cy*(n-1),
        /// truncated to int: row 0 with n = 2 gives 463 + 0 + 46.6 = 509.6, drawn at 509. Names
        /// come from kName only for cells that get a field, so empty cells use up no numbers.
        /// </summary>
        static void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
        {
            {
                PageField pf;
                float x;
                float xs;

                for (int r = 0; r < 10; ++r)
                {
                    string id = "";

                    // cell is advanced before the test, so bVisible[cell - 1] is the entry just
                    // checked.
                    if (bVisible[cell++] > 0)
                    {
                        id = String.Format("{0}", kName++);
                        x = y + cy * r + cy * (bVisible[cell - 1] - 1);
                        pf = p.AddCurrencyField(id, new Rectangle(375, (int)x, 172, 26));
                    }

                    if (bVisible[cell++] > 0)
                    {
                        id = String.Format("{0}", kName++);
                        xs = y + cy * r + cy * (bVisible[cell - 1] - 1);
                        pf = p.AddCurrencyField(id, new Rectangle(557, (int)xs, 172, 26));
                    }

                    // The third column holds values Validate computes, so it is read-only.
                    if (bVisible[cell++] > 0)
                    {
                        id = String.Format("{0}", kName++);
                        x = y + cy * r + cy * (bVisible[cell - 1] - 1);
                        pf = p.AddCurrencyField(id, new Rectangle(737, (int)x, 172, 26));
                        pf.Attribute = Field.FieldAttribute.ReadOnly;
                    }

                    // The fourth column uses the short amount field.
                    if (bVisible[cell++] > 0)
                    {
                        id = String.Format("{0}", kName++);
                        x = y + cy * r + cy * (bVisible[cell - 1] - 1);
                        pf = p.AddShortCurrencyField(id, new Rectangle(919, (int)x, 172, 26));
                    }
                }
            }
        }

    // Cecha klasy Dokument. 
    // Pisz kod walidujący, który uzupełnia wartości podsumowań w tokumencie.
    // Tutaj jest możliwość sumowania wartości wpisywanych pól. 
    public override void Validate(PageField pf)
    {
        // Runs in a fixed order on every call, including when pf is null, so base.Validate sees
        // the final values. 81 and 82 are opposite differences of 80 and 65, which the amount
        // fields store as zero when negative. Example: 80 = 1200 and 65 = 1500 give 81 = 0 and
        // 82 = 300.
        Document d = this;

        // Korekty wartości
        if (pf != null && (pf.Name == "6.1" || pf.Name == "6.2"))
        {
            // Saves the new value, clears every box in the group, then restores the value. As a
            // result, checking one box unchecks the other, while unchecking a box simply leaves
            // both clear.
            Object v = pf.Value;
            if ((bool)v)
            {
                GetField("6.1").SetValue(false);
                GetField("6.2").SetValue(false);
            }

            pf.SetValue(v);
        }

        // Same pick-one handling for the 7.x pair.
        if (pf != null && (pf.Name == "7.1" || pf.Name == "7.2"))
        {
            Object v = pf.Value;
            if ((bool)v)
            {
                GetField("7.1").SetValue(false);
                GetField("7.2").SetValue(false);
            }

            pf.SetValue(v);
        }

        // Same handling across the five 34.x boxes.
        if (pf != null && (pf.Name == "34.1" || pf.Name == "34.2" || pf.Name == "34.3" || pf.Name == "34.4" || pf.Name == "34.5"))
        {
            Object v = pf.Value;
            if ((bool)v)
            {
                GetField("34.1").SetValue(false);
                GetField("34.2").SetValue(false);
                GetField("34.3").SetValue(false);
                GetField("34.4").SetValue(false);
                GetField("34.5").SetValue(false);
            }

            pf.SetValue(v);
        }

        // Oblicz wartości pól tablicowych
        d["37"] = d["35"] - d["36"];
        // Rows with only a first-column input copy it into column three.
        d["42"] = d["41"];
        d["45"] = d["44"];
        d["48"] = d["47"];
        d["52"] = d["50"] - d["51"];
        d["56"] = d["54"] - d["55"];
        d["60"] = d["58"] - d["59"];
        d["64"] = d["62"] - d["63"];

        // Wartości w rubryczkach 'podsumuj'
        d["62"] = d["35"] + d["39"] + d["41"] + d["44"] + d["47"] + d["50"] + d["54"] + d["58"];
        // 62 above and 63 to 65 here total columns one to four. 63 lists only the rows that have a
        // second-column field.
        d["63"] = d["36"] + d["40"] + d["51"] + d["55"] + d["59"];
        d["64"] = d["37"] + d["42"] + d["45"] + d["48"] + d["52"] + d["56"] + d["60"];
        d["65"] = d["38"] + d["43"] + d["46"] + d["49"] + d["53"] + d["57"] + d["61"];
        // Dochód
        double sum = d["66"] + d["68"] + d["70"];
        // CheckSum is reached only when deductions 66, 68 and 70 together exceed the column-three
        // total 64, and it receives the three field names.
        string[] sa = { "66", "68", "70" };
        if (sum > d["64"])
            CheckSum(sum, d["64"], sa);

        // Zróżnicuj ulgę
        if (d["67"] > d["66"])
        {
            // Caps 67 at 66 with an informational message; for example, 67 = 900 and 66 = 600
            // leave 67 = 600.
            d["67"] = d["66"];
            UpdateErrorMessage(WarningType.Info, "67", "Ograniczono kwotę.");
        }

        // Oblicz wartości pól tablicowych
        d["71"] = d["64"] - d["66"] - d["68"] - d["70"];
        // Zaokrąglij podatek
        d["72"] = CalcTax(d["71"]);

        // Worked example: 64 = 10000, 66 = 1000, 68 = 0 and 70 = 500 give 71 = 8500. 72 is then
        // CalcTax(8500), and 74 adds 73 to that.
        d["74"] = d["72"] + d["73"];

        if (d["76"] > d["75"])
        {
            // Caps 76 at 75 in the same way.
            d["76"] = d["75"];
            UpdateErrorMessage(WarningType.Info, "76", "Ograniczono kwotę.");
        }

        // 77 takes the smaller of 75 and 74. For example, 75 = 500 with 74 = 300 gives 77 = 300
        // plus a message, while 75 = 200 gives 200.
        if (d["75"] > d["74"])
        {
            d["77"] = d["74"];
            UpdateErrorMessage(WarningType.Info, "77", "Ograniczono kwotę.");
        }
        else
            d["77"] = d["75"];
        // Nadpłata
        sum = d["77"] + d["79"];
        // As with 66–70, CheckSum runs only when 77 plus 79 exceeds 74.
        string[] sa1 = { "77", "79" };
        if (sum > d["74"])
            CheckSum(sum, d["74"], sa1);

        // Wartości w rubryczkach 'podsumuj'
        d["80"] = d["74"] - d["77"] - d["79"];

        // Podatek do wpłaty
        d["81"] = d["80"] - d["65"];
        // Nadpłata
        d["82"] = d["65"] - d["80"];

        // Wywołaj walidację 
        base.Validate(pf);
    }

    // Cecha klasy Dokument. 
    // Pisz kod zwracający numer konta urzędu skarbowego znajdującego się w deklaracji 
    public override string GetUSAccount()
    {
        // The cast matches because DocumentNew created field 5 with AddUSTextField.
        PageUSTextField f = (PageUSTextField)GetField("5");

        return f.GetAccountNumber();
    }

    // Cecha klasy Dokument. 
    // Pisz kod zwracający nazwę urzędu skarbowego znajdującej się w deklaracji 
    public override string GetUSName()
    {
        // Text of field 5, the office field.
        return GetField("5").Value.ToString();
    }

    public override string GetTax()
    {
        // Field 81, the amount-to-pay result that Validate computes, as text.
        return GetField("81").Value.ToString();
    }

    public override string GetPodatnikNip()
    {
        // Field 19 is the combined NIP/PESEL field, so this and GetPodatnikPesel return the same
        // text.
        return GetField("19").Value.ToString();
    }

    public override string GetPodatnikYear()
    {
        return GetField("4").Value.ToString();
    }

    public override string GetPodatnikLongName()
    {
        // Joins fields 21 and 22 (the name and surname tags), then fields 32, 31, 28 and 29, all
        // separated by spaces, and appends field 30 after a slash.
        string res = GetField("21").Value.ToString();
        res += " ";
        res += GetField("22").Value.ToString();
        res += " ";
        res += GetField("32").Value.ToString();
        res += " ";
        res += GetField("31").Value.ToString();
        res += " ";
        res += GetField("28").Value.ToString();
        res += " ";
        res += GetField("29").Value.ToString();
        res += "/";
        res += GetField("30").Value.ToString();
        return res;
    }

    public override string GetPodatnikShortName()
    {
        // Surname (22) comes before name (21).
        string res = GetField("22").Value.ToString();
        res += " ";
        res += GetField("21").Value.ToString();
        return res;
    }

    public override string GetPodatnikPesel()
    {
        return GetField("19").Value.ToString();
    }
  }
}
