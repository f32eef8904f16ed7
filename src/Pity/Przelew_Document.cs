/*
 * Builds a one-page bank-transfer form holding two copies of the same twelve fields. The second
 * copy is prefixed with c and sits 584 pixels lower. Validate pulls the tax office name and
 * account, the tax amount, the taxpayer's name, NIP, friendly name and year from the master
 * declaration, writing each value into both copies. GetUp and GetDown split long names over two
 * fields, and GetWordTax spells the amount character by character.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pity
{
    public class Przelew_Document : Document
    {
        public Przelew_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\przelew.pdf";
            m_docType = DocType.Przelew_Document;
        }

        /// <summary>
        /// This empty override means the base class's NIP tagging does not run for this form.
        /// </summary>
        protected override void SetNipTag()
        {
        }

        public override void DocumentNew()
        {
            int k0 = 0;
            PageField f;

            // Formularz przelewu uzupelniany jest na podstawie deklaracji podatkowej

            // *****************************************************************
            // Strona [k0 = 0]  -  Przelew
            // *****************************************************************
            Page p = new Page(this, k0++);

            // The third RectangleF argument is a width, so firstLineY through seventhLineY are
            // field widths despite their names. y0 is the vertical offset of the current copy.
            float colx1 = 34;
            float colx2 = 449;
            float colx3 = 561;
            float colx4 = 230;

            float firstLineY = 747;
            float secondLineY = 720;
            float thirdLineY = 330;
            float fourthLineY = 390;
            float fifthLineY = 30;
            float sixthLineY = 190;
            float seventhLineY = 550;
            float y0 = 0;

            f = p.AddPrzelewField("1", new RectangleF(colx1, y0 + 15, firstLineY, 26));
            f = p.AddPrzelewField("2", new RectangleF(colx1, y0 + 61, firstLineY, 26));
            f = p.AddPrzelewField("3", new RectangleF(colx1, y0 + 108, secondLineY, 26));
            f = p.AddPrzelewField("5", new RectangleF(colx2, y0 + 150, thirdLineY, 26));
            f = p.AddPrzelewField("6", new RectangleF(colx1, y0 + 204, secondLineY, 26));
            f = p.AddPrzelewField("7", new RectangleF(colx1, y0 + 252, firstLineY, 26));
            f = p.AddPrzelewField("8", new RectangleF(colx1, y0 + 295, firstLineY, 26));
            f = p.AddPrzelewField("9", new RectangleF(colx1, y0 + 343, fourthLineY, 26));
            f = p.AddPrzelewField("10", new RectangleF(colx2, y0 + 343, fifthLineY, 26));
            // Field 10 and c10 below start as N, and Validate does not overwrite them.
            f.SetValue("N");
            f = p.AddPrzelewField("11", new RectangleF(colx3, y0 + 343, sixthLineY, 26));
            f = p.AddPrzelewField("12", new RectangleF(colx1, y0 + 391, sixthLineY, 26));
            f = p.AddPrzelewField("13", new RectangleF(colx4, y0 + 391, seventhLineY, 26));

            // The second copy uses the same layout shifted down by 584.
            y0 = 584;

            f = p.AddPrzelewField("c1", new RectangleF(colx1, y0 + 15, firstLineY, 26));
            f = p.AddPrzelewField("c2", new RectangleF(colx1, y0 + 61, firstLineY, 26));
            f = p.AddPrzelewField("c3", new RectangleF(colx1, y0 + 108, secondLineY, 26));
            f = p.AddPrzelewField("c5", new RectangleF(colx2, y0 + 150, thirdLineY, 26));
            f = p.AddPrzelewField("c6", new RectangleF(colx1, y0 + 204, secondLineY, 26));
            f = p.AddPrzelewField("c7", new RectangleF(colx1, y0 + 252, firstLineY, 26));
            f = p.AddPrzelewField("c8", new RectangleF(colx1, y0 + 295, firstLineY, 26));
            f = p.AddPrzelewField("c9", new RectangleF(colx1, y0 + 343, fourthLineY, 26));
            f = p.AddPrzelewField("c10", new RectangleF(colx2, y0 + 343, fifthLineY, 26));
            f.SetValue("N");
            f = p.AddPrzelewField("c11", new RectangleF(colx3, y0 + 343, sixthLineY, 26));
            f = p.AddPrzelewField("c12", new RectangleF(colx1, y0 + 391, sixthLineY, 26));
            f = p.AddPrzelewField("c13", new RectangleF(colx4, y0 + 391, seventhLineY, 26));

            p.ImageName = "Png\\przelew.png";
            m_pages.Add(p);
        }

        /// <summary>
        /// GetUp keeps the first 27 characters and GetDown the next 27, so anything past 54 is
        /// dropped. A 40-character name splits into 27 + 13; a 60-character name splits into 27 +
        /// 27 and loses 6. A name of 27 or fewer characters leaves the second line empty.
        /// </summary>
        private string GetUp(string str)
        {
            return str.Substring(0, Math.Min(27, str.Length));
        }
        private string GetDown(string str)
        {
            string s = "";

            if(str.Length > 27)
            {
                s = str.Substring(27, Math.Min(27, str.Length - 27));
            }

            return s;
        }
        /// <summary>
        /// Maps a digit to its three-letter word. Any other character, such as a comma or dot, is
        /// returned unchanged.
        /// </summary>
        private string GetWordTax(char ch)
        {
            switch(ch)
            {
                case '0':
                    return "ZER";

                case '1':
                    return "JED";

                case '2':
                    return "DWA";

                case '3':
                    return "TRZ";

                case '4':
                    return "CZT";

                case '5':
                    return "PIĘ";

                case '6':
                    return "SZE";

                case '7':
                    return "SIE";

                case '8':
                    return "OSI";

                case '9':
                    return "DZI";
            }

            return ch.ToString();
        }

        /// <summary>
        /// Appends an asterisk after every mapped character, including the last: "12,5" becomes
        /// "JED*DWA*,*PIĘ*". An empty input gives an empty string.
        /// </summary>
        private string GetWordTax(string str)
        {
            string s = "";

            for(int k = 0; k < str.Length; k++)
            {
                s += GetWordTax(str[k]);
                s += '*';
            }

            return s;
        }

        public override void Validate(PageField pf)
        {
            // Runs only when a master declaration is attached; otherwise the fields keep their
            // current values and only base validation runs.
            if(null != m_masterDocument)
            {
                string str = m_masterDocument.GetUSName();
                GetField("1").SetValue(GetUp(str));
                GetField("2").SetValue(GetDown(str));

                GetField("3").SetValue(m_masterDocument.GetUSAccount());
                str = m_masterDocument.GetTax();
                GetField("5").SetValue(str);
                str = GetWordTax(str);
                GetField("6").SetValue(str);

                str = m_masterDocument.GetPodatnikLongName();
                GetField("7").SetValue(GetUp(str));
                GetField("8").SetValue(GetDown(str));

                GetField("9").SetValue(m_masterDocument.GetPodatnikNip());

                GetField("12").SetValue(m_masterDocument.GetFriendlyName());

                str = m_masterDocument.GetPodatnikYear();
                // A four-character year is cut to its last two characters followed by R; a year of
                // any other length is written unchanged.
                if(str.Length == 4)
                {
                    str = str.Substring(2, 2);
                    str += "R";
                }
                GetField("11").SetValue(str);

                // dla US
                str = m_masterDocument.GetUSName();
                // The same lookups are repeated for the c-prefixed copy; both copies must be
                // updated together to stay identical.
                GetField("c1").SetValue(GetUp(str));
                GetField("c2").SetValue(GetDown(str));

                GetField("c3").SetValue(m_masterDocument.GetUSAccount());
                str = m_masterDocument.GetTax();
                GetField("c5").SetValue(str);
                str = GetWordTax(str);
                GetField("c6").SetValue(str);

                str = m_masterDocument.GetPodatnikLongName();
                GetField("c7").SetValue(GetUp(str));
                GetField("c8").SetValue(GetDown(str));

                GetField("c9").SetValue(m_masterDocument.GetPodatnikNip());

                GetField("c12").SetValue(m_masterDocument.GetFriendlyName());

                str = m_masterDocument.GetPodatnikYear();
                if(str.Length == 4)
                {
                    str = str.Substring(2, 2);
                    str += "R";
                }
                GetField("c11").SetValue(str);
            }

            base.Validate(pf);
        }
    }
}
