/*
 * Holds one page of a Document: its page number, image, two display panels and an ordered list of
 * PageField objects placed at rectangles on the page. Each Add…Field method builds one concrete
 * field type bound to the owning document, its rectangle and this page, then sets its Name,
 * appends it to the list and returns it, so list order is creation order. Lookups by name or tag
 * scan the list and return the first match, because adding never checks for duplicate names.
 * SetPagePanel hands the panel only to the fields that exist at that moment, so fields added later
 * get it only if SetPagePanel is called again.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Pity.Fields;
using System;

namespace Pity
{
	public class Page
	{
		/// <summary>
		/// Same value as GetPagePanel(); null until SetPagePanel is called.
		/// </summary>
		public PagePanel PagePanel
		{
			get { return m_pagePanel; }
		}

        /// <summary>
        /// Null until SetPagePanelPreview is called; unlike the main panel, this one is never
        /// passed to the fields.
        /// </summary>
        public PagePanel PagePanelPreview
        {
            get { return m_pagePanelPreview; }
        }

        #region Fields
        private PagePanel m_pagePanel;
        private PagePanel m_pagePanelPreview;
		private Document m_document;
		private int m_pageNumber;
        /// <summary>
        /// Fields in creation order; indexes for GetField(int) run from 0 to GetFieldCount()-1 and
        /// shift down when RemoveField deletes an earlier entry.
        /// </summary>
        List<PageField> m_fields = new List<PageField>();
		/// <summary>
		/// -1 until a value is set through LastRectIndex; this class only stores it.
		/// </summary>
		private int m_iLastRect = -1;
        #endregion

		#region Contstructor/Destructor
		/// <summary>
		/// Only records the owner and number; panels, image and fields start empty or null and are
		/// filled in later through setters and the Add methods.
		/// </summary>
		public Page(Document doc, int number)
		{
			m_pageNumber = number;
			m_document = doc;
		}
		#endregion

        #region Accessors
        private string m_imageName;
        private System.Drawing.Image m_image;

        /// <summary>
        /// Linear scan that returns the earliest-added field with exactly this name, or null when
        /// none matches.
        /// </summary>
        public PageField GetField(string name)
        {
            PageField f = null;

            foreach (PageField pf in m_fields)
            {
                if (pf.Name == name)
                {
                    f = pf;
                    break;
                }
            }

            return f;
        }

        /// <summary>
        /// Removes only the first field with the name, so later duplicates stay; does nothing when
        /// no name matches.
        /// </summary>
        public void RemoveField(string name)
        {
            foreach (PageField pf in m_fields)
            {
                if(pf.Name == name)
                {
                    // The break right after Remove is required: going on with the foreach over a
                    // list that has just changed would make the enumerator throw
                    // InvalidOperationException.
                    m_fields.Remove(pf);
                    break;
                }
            }
        }

        /// <summary>
        /// Same first-match scan as GetField(string), but on the Tag value; returns null when no
        /// field matches.
        /// </summary>
        public PageField GetTagField(string tag)
        {
            PageField f = null;

            foreach (PageField pf in m_fields)
            {
                if (pf.Tag == tag)
                {
                    f = pf;
                    break;
                }
            }

            return f;
        }


        public int GetFieldCount()
        {
            return m_fields.Count;
        }

        /// <summary>
        /// The index must be in 0..GetFieldCount()-1, or the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public PageField GetField(int i)
        {
            return m_fields[i];
        }

        public Document Document
        {
            get { return m_document; }
        }
        public int PageNumber
        {
            get { return m_pageNumber; }
        }

        public int LastRectIndex
        {
            get { return m_iLastRect; }
            set { m_iLastRect = value; }
        }
        
        public string ImageName
        {
            get
            {
                return m_imageName;           
            }
            set
            {
                m_imageName = value;
            }
        }
        /// <summary>
        /// Not stored on the page; it is read from the owning document on every call.
        /// </summary>
        public string PdfName
        {
            get
            {
                return m_document.PdfName;
            }
        }
        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }
        #endregion

        #region Public interface
        /// <summary>
        /// Stores the panel and passes it to every field now in the list, in list order.
        /// </summary>
        public void SetPagePanel(PagePanel panel)
        {
            m_pagePanel = panel;
            for (int i = 0; i < m_fields.Count; ++i)
            {
                PageField pf = GetField(i);
                pf.SetFieldPanel(panel);
            }
        }
        public PagePanel GetPagePanel()
        {
            return m_pagePanel;
        }

        /// <summary>
        /// Only stores the panel; unlike SetPagePanel, it tells the fields nothing.
        /// </summary>
        public void SetPagePanelPreview(PagePanel panel)
        {
            m_pagePanelPreview = panel;
        }
        public PagePanel GetPagePanelPreview()
        {
            return m_pagePanelPreview;
        }

        /// <summary>
        /// Derives the field length from the rectangle width, about one unit per 12.25 of width,
        /// truncated by the int cast. A width of 174.5 gives 14.24 and so 14, a width of 100 gives
        /// 8.16 and so 8, and any width below 12.25 gives 0.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r)
        {
			float fCharaterSize = r.Width * 0.081632f; //14.25 / 174.5
			PageTextField ptf = new PageTextField(m_document, r, this, (int)fCharaterSize);
            ptf.Name = name;
            m_fields.Add(ptf);
            return ptf;
        }

        /// <summary>
        /// Same width-derived length as the two-argument overload, with the category passed on to
        /// the field.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, Field.Kategoria kategoria)
        {
			float fCharaterSize = r.Width * 0.081632f; //14.25 / 174.5
            PageTextField ptf = new PageTextField(m_document, r, this, (int)fCharaterSize, kategoria);
            ptf.Name = name;
            m_fields.Add(ptf);
            return ptf;
        }

        /// <summary>
        /// Uses the caller's length as given instead of deriving it from the width.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, int length)
        {
            PageTextField ptf = new PageTextField(m_document, r, this, length);
			ptf.Name = name;
            m_fields.Add(ptf);
			return ptf;
        }

        public PageField AddTextField(string name, RectangleF r, int length, Field.Kategoria kategoria)
        {
            PageTextField ptf = new PageTextField(m_document, r, this, length, kategoria);
            ptf.Name = name;
            m_fields.Add(ptf);
            return ptf;
        }

        /// <summary>
        /// Passes the regex to the field in place of a length; no length is computed here.
        /// </summary>
        public PageField AddTextField(string name, RectangleF r, string regex)
        {
            PageTextField ptf = new PageTextField(m_document, r, this, regex);
            ptf.Name = name;
            m_fields.Add(ptf);
            return ptf;
        }
        public PageField AddPrzelewField(string name, RectangleF r)
        {
            PagePrzelewField pf = new PagePrzelewField(m_document, r, this);
			pf.Name = name;
            m_fields.Add(pf);
			return pf;            
        }

        /// <summary>
        /// Fields named exactly "2", "3", "4" or "5" get the value "2011" before they are added;
        /// other names keep whatever the field's constructor sets.
        /// </summary>
        public PageField AddYearField(string name, RectangleF r)
        {
            PageYearField pf = new PageYearField(m_document, r, this);
            pf.Name = name;

            if (name == "2" || name == "3" || name == "4" || name == "5")
            {
                pf.SetValue("2011");
            }

            m_fields.Add(pf);
            return pf;
        }

        public PageField AddPeselField(string name, RectangleF r)
        {
            PagePeselField pf = new PagePeselField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddNumerDowoduField(string name, RectangleF r)
        {
            PageNumerDowoduField pf = new PageNumerDowoduField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddPkdField(string name, RectangleF r)
        {
            PagePkdField pf = new PagePkdField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddTelefonField(string name, RectangleF r)
        {
			PageTelefonField pf = new PageTelefonField(m_document, r, this);
			pf.Name = name;
			m_fields.Add(pf);
			return pf;            
        }

        public PageField AddNumerRachunkuField(string name, RectangleF r)
        {
			PageNumerRachunkuField pf = new PageNumerRachunkuField(m_document, r, this);
			pf.Name = name;
			m_fields.Add(pf);
			return pf;
        }

        public PageField AddDateField(string name, RectangleF r)
        {
            PageDateField pdf = new PageDateField(m_document, r, this);
            pdf.Name = name;
            m_fields.Add(pdf);
            return pdf;
        }

        public PageField AddRegonField(string name, RectangleF r)
        {
			PageRegonField pf = new PageRegonField(m_document, r, this);
			pf.Name = name;
			m_fields.Add(pf);
			return pf;            
        }

        public PageField AddCurrencyField(string name, RectangleF r)
        {
			PageCurrencyField pf = new PageCurrencyField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddPercentField(string name, RectangleF r)
        {
			PagePercentField pf = new PagePercentField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddSignedCurrencyField(string name, RectangleF r)
        {
            PageSignedCurrencyField pf = new PageSignedCurrencyField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddShortCurrencyField(string name, RectangleF r)
        {
            PageShortCurrencyField pf = new PageShortCurrencyField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddNipField(string name, RectangleF r)
        {
            PageNipField pf = new PageNipField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddNipPeselField(string name, RectangleF r)
        {
            PageNipPeselField pf = new PageNipPeselField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddNumberField(string name, RectangleF r)
        {
            PageNumberField pf = new PageNumberField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddNumberRightField(string name, RectangleF r)
        {
            PageNumberRightField pf = new PageNumberRightField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddCheckedField(string name, RectangleF r)
        {
            PageCheckedField pf = new PageCheckedField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        /// <summary>
        /// The fixed file name goes to the field constructor; AddUSTextField passes the same name.
        /// </summary>
        public PageField AddUSField(string name, RectangleF r)
        {
            PageUSField pf = new PageUSField(m_document, r, this, "USCodes.txt");
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddUSTextField(string name, RectangleF r)
        {
            PageUSTextField pf = new PageUSTextField(m_document, r, this, "USCodes.txt");
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddRodzajDokumentuField(string name, RectangleF r)
        {
            PageRodzajDokumentuField pf = new PageRodzajDokumentuField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddWojewodztwoField(string name, RectangleF r)
        {
            PageWojewodztwoField pf = new PageWojewodztwoField(m_document, r, this, "Wojewodztwa.txt");
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddPolskaField(string name, RectangleF r)
        {
            PagePolskaField pf = new PagePolskaField(m_document, r, this);
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        public PageField AddCountryField(string name, RectangleF r)
        {
            PageCountryField pf = new PageCountryField(m_document, r, this, "CountryCode.txt");
            pf.Name = name;
            m_fields.Add(pf);
            return pf;
        }

        /// <summary>
        /// Tests only the List bit of att. If it is set, this builds a combo field and hands it att
        /// and the data source with its value and display member names. If not, the data source
        /// arguments are ignored and a plain text field is made, with the same width-derived length
        /// as AddTextField, prefilled with the value of RandomizeOpp.GetKrs().
        /// </summary>
        public PageField AddComboOppField(string name, RectangleF r, PageComboOppField.OppAttribute att, Object datasource, String valuemember, String displaymember)
        {
            PageField pf = null;
            if ((att & PageComboOppField.OppAttribute.List) == PageComboOppField.OppAttribute.List)
            {
                PageComboOppField pcof = new PageComboOppField(m_document, r, this);
                pcof.Name = name;
                pcof.SetOppAttribute(att);
                pcof.SetDataSource(datasource, valuemember, displaymember);
                pf = pcof;
            }
            else
            {
                float fCharaterSize = r.Width * 0.081632f; //14.25 / 174.5
                pf = new PageTextField(m_document, r, this, (int)fCharaterSize);
                pf.Name = name;
                pf.SetValue(RandomizeOpp.GetKrs());
            }
            // Both branches reach this point, so each call adds exactly one field.
            m_fields.Add(pf);
            return pf;
        }

        /// <summary>
        /// Branches the same way as AddComboOppField, but the List case builds a PageOppField and
        /// the text-field fallback is left empty instead of prefilled.
        /// </summary>
        public PageField AddOppField(string name, RectangleF r, PageOppField.OppAttribute att, Object datasource, String valuemember, String displaymember)
        {
            PageField pf = null;
            if ((att & PageOppField.OppAttribute.List) == PageOppField.OppAttribute.List)
            {
                PageOppField pof = new PageOppField(m_document, r, this);
                pof.Name = name;
                pof.SetOppAttribute(att);
                pof.SetDataSource(datasource, valuemember, displaymember);
                pf = pof;
            }
            else
            {
                float fCharaterSize = r.Width * 0.081632f; //14.25 / 174.5
                pf = new PageTextField(m_document, r, this, (int)fCharaterSize);
                pf.Name = name;
            }
            m_fields.Add(pf);
            return pf;
        }


        #endregion
      
    }
}
