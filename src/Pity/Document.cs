/*
 * Holds one tax form as a list of pages of named fields, and most helpers here find a field by
 * name, by tag or by a flat index across all pages. Each constructor stores the owning collection
 * and the taxpayer/spouse flag, calls the virtual DocumentNew hook that builds the pages, and then
 * tags field "1" for the NIP comparison in Validate. Documents link into master/child pairs:
 * AddChild keeps a child in its master's block of the shared collection, and DocumentClear undoes
 * the links. Person data from a data set row is copied into fields by tag, values are saved and
 * loaded in field order through the collection's XML writer and reader, and static DocumentNew
 * factories map a DocType to its class. Validation messages go to the main form's views, and the
 * correction boxes of master forms add or remove an ORD-ZU child.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Data;
using System.Drawing;

using Utility;

namespace Pity
{
	/// <summary>
	/// Field names are strings such as "1", "6.1" or "10.2", and almost every helper below looks
	/// fields up by these names.
	/// </summary>
	public class Document
	{		
		/// <summary>
		/// The collection that holds every open document; AddChild, UpdateTagFields, GetTitle,
		/// saving and loading all go through it.
		/// </summary>
		protected Documents m_documents;
		/// <summary>
		/// AddChild sets this on the child; it is null when a document has no master, and
		/// ClearMaster and DocumentClear reset it.
		/// </summary>
		protected Document m_masterDocument = null;
		protected int m_iPodatnikStartFieldName;
		protected DocType m_docType;

		protected SposobRozliczenia m_sposobRozliczenia;
	    protected OpcjaRozliczenia m_opcjaRozliczenia;

		/// <summary>
		/// Direct children in the order AddChild received them; GetChildNumber depends on this
		/// order.
		/// </summary>
		private List<Document> m_childDocuments = new List<Document>();
		/// <summary>
		/// Tag prefix that GetChangeablePersonField puts in front of a suffix such as ".Name". The
		/// two InsertPodatnikData methods set it to "Podatnik" or "Malzonek" before filling, and it
		/// keeps the last value afterwards.
		/// </summary>
		private string m_strPerson = "Podatnik";
		/// <summary>
		/// Every constructor sets this from GetPathToSoftware, and GetSrcPdfPath joins it with
		/// m_pdfName.
		/// </summary>
		protected string m_pathToSoftware = "";
		protected string m_pdfName = "";
		/// <summary>
		/// True for the taxpayer's document and false for the spouse's. It picks the tag prefix in
		/// SetNipTag and AddShortPodatnikData, filters children, and turns on the spouse-only sum
		/// buttons in AddingSumator.
		/// </summary>
		protected bool m_bPodatnik = true;
		/// <summary>
		/// Per-instance master flag, separate from the static IsMaster(DocType) type list.
		/// DocumentClear and Validate branch on it, and DocumentSave writes it.
		/// </summary>
		protected bool m_bMaster = true;
		/// <summary>
		/// InsertPodatnikDataByTag fills this with the row's PESEL.
		/// </summary>
		protected string m_strPesel = "";
		/// <summary>
		/// Pages in display order. Every field lookup and the flat field index walk them from first
		/// to last.
		/// </summary>
		protected List<Page> m_pages = new List<Page>();

        public Datasets.DataSetKalkulator DatasetKalkulator
        {
            get { return DSK; }
            set { DSK = value; }
        }
        /// <summary>
        /// Each document gets its own calculator data set; the property above can replace it.
        /// </summary>
        protected Datasets.DataSetKalkulator DSK = new Datasets.DataSetKalkulator();

		public Document MasterDocument
		{
			get
			{
				return m_masterDocument;
			}
		}

		public List<Document> ChildDocuments
		{
			get
			{
				return m_childDocuments;
			}
		}

		public string PdfName
		{
			get
			{
				return m_pdfName;
			}
		}

        public bool Podatnik
        {
            get
            {
                return m_bPodatnik;
            }
        }

		public DocType DocType
		{
			get
			{
				return m_docType;
			}
		}


		/// <summary>
		/// The getter rebuilds the value from the checkboxes and overwrites the stored field, so a
		/// value passed to a constructor or to the setter lasts only until the next read.
		/// PreventChangePodatnikOrder reads the stored field directly.
		/// </summary>
		public SposobRozliczenia SposobRozliczenia 
        {
		    get
		    {
    			m_sposobRozliczenia = GetSposobRozliczenia();
	    		return  m_sposobRozliczenia;
		    }
		    set
		    {
			    m_sposobRozliczenia = value;
		    }
	    }
	
		/// <summary>
		/// Like SposobRozliczenia, the getter rebuilds the value on every read, here from fields
		/// "7" and "8".
		/// </summary>
		public OpcjaRozliczenia OpcjaRozliczenia
		{
			get
			{
	    		m_opcjaRozliczenia = GetOpcjaRozliczenia();
		    	return  m_opcjaRozliczenia;
		    }
		    set
		    {
				m_opcjaRozliczenia = value;
			}
		}

		/// <summary>
		/// Derived forms that have an assistant page return true; RunKorektaEvent checks it when it
		/// restores the assistant tab.
		/// </summary>
		public virtual bool HasAssistant
		{
			get
			{
				return false;
			}
		}

		public List<Page> Pages
		{
			get
			{
				return m_pages;
			}
			set
			{
				m_pages = value;
			}
		}

		public double this[string fieldName]
		{
			get
			{
				PageField pf = GetField(fieldName);
				if (pf != null)
				{
					return Convert.ToDouble(pf.Value);
				}
				return 0.0;
			}
			set
			{
				PageField pf = GetField(fieldName);
				if (pf != null)
				{
					pf.SetValue(value);
				}
			}
		}

		/// <summary>
		/// Links the child, then keeps the collection grouped by master. The child moves to the
		/// index that GetMasterDocument returns for the position after this master, which places it
		/// before the next master's block. If that index is not below the item count, the child
		/// stays where the collection put it.
		/// </summary>
		public void AddChild(Document doc)
		{
			doc.m_masterDocument = this;
			m_childDocuments.Add(doc);

			int index = m_documents.GetDocumentIndex(this);
			int nextMasterIndex = m_documents.GetMasterDocument(index + 1);
			if (nextMasterIndex < m_documents.DocItems.Count)
			{
				m_documents.DocItems.Remove(doc);
				m_documents.DocItems.Insert(nextMasterIndex, doc);
			}
		}

		/// <summary>
		/// Only PIT_36 and PIT_37 are read; other types return Null without touching any field.
		/// Boxes "6.1" to "6.4" are tested in order and the first checked box wins: with "6.2" and
		/// "6.4" both checked the result is ZMalzonkiem1, and with none checked it is Null. The
		/// casts need each field to hold a bool.
		/// </summary>
		protected virtual SposobRozliczenia GetSposobRozliczenia()
		{
			SposobRozliczenia sposob = SposobRozliczenia.Null;

			if (this.DocType != DocType.PIT_36_Document && this.DocType != DocType.PIT_37_Document)
			{
				return sposob;
			}

			if ((bool)GetField("6.1").Value)
			{
				sposob = SposobRozliczenia.Indywidualnie;
			}
			else if ((bool)GetField("6.2").Value)
			{
				sposob = SposobRozliczenia.ZMalzonkiem1;
			}
			else if ((bool)GetField("6.3").Value)
			{
				sposob = SposobRozliczenia.ZMalzonkiem2;
			}
			else if ((bool)GetField("6.4").Value)
			{
				sposob = SposobRozliczenia.Samotnie;
			}
			return sposob;
		}

		/// <summary>
		/// Maps boxes "7" and "8": only "7" gives Podatnik, only "8" gives Małzonek, both give
		/// Wszystkie and neither leaves Null. Like GetSposobRozliczenia, it reads PIT_36 and PIT_37
		/// only.
		/// </summary>
		protected virtual OpcjaRozliczenia GetOpcjaRozliczenia()
		{
			OpcjaRozliczenia opcja = OpcjaRozliczenia.Null;

			if (this.DocType != DocType.PIT_36_Document && this.DocType != DocType.PIT_37_Document)
			{
				return opcja;
			}

			if ((bool)GetField("7").Value && !(bool)GetField("8").Value)
			{
				opcja = OpcjaRozliczenia.Podatnik;
			}
			else if ((bool)GetField("8").Value && !(bool)GetField("7").Value)
			{
				opcja = OpcjaRozliczenia.Małzonek;
			}
			else if ((bool)GetField("7").Value && (bool)GetField("8").Value)
			{
				opcja = OpcjaRozliczenia.Wszystkie;
			}
			return opcja;
		}

		public void ClearMaster()
		{
			m_masterDocument = null;
		}

		/// <summary>
		/// The base versions of these getters return "", and derived forms override the ones they
		/// can fill.
		/// </summary>
		public virtual string GetUSAccount()
		{
			return "";
		}

		public virtual string GetUSName()
		{
			return "";
		}

		public virtual string GetPodatnikNip()
		{
			return "";
		}

		public virtual string GetPodatnikPesel()
		{
			return "";
		}

		public virtual string GetNip(bool podatnik)
		{
			return GetIdentyfikator(IdentyfikatorType.Nip, podatnik);
		}

		public virtual string GetPesel(bool podatnik)
		{
			return GetIdentyfikator(IdentyfikatorType.Pesel, podatnik);
		}

		/// <summary>
		/// Reads field "1" for the taxpayer or "2" for the spouse. The type tests compare exact
		/// runtime types, so a subclass of either field type falls through to "". A PageNipField
		/// answers only Nip requests. A PageNipPeselField answers only when its IdentType equals
		/// the requested type, so a field switched to Pesel returns "" to GetNip.
		/// </summary>
		public virtual string GetIdentyfikator(IdentyfikatorType type, bool podatnik)
		{
			string strRet = string.Empty;
			PageField pf = GetField(podatnik ? "1" : "2");

			if (pf.GetType() == typeof(PageNipField) && type == IdentyfikatorType.Nip)
			{
				strRet = pf.Value.ToString();
				return strRet;
			}

			if (pf.GetType() == typeof(PageNipPeselField))
			{
				PageNipPeselField nipPesel = (PageNipPeselField)pf;
				switch (type)
				{
					case IdentyfikatorType.Nip:
						strRet = nipPesel.IdentType == IdentyfikatorType.Nip ? pf.Value.ToString() : "";
						break;

					case IdentyfikatorType.Pesel:
						strRet = nipPesel.IdentType == IdentyfikatorType.Pesel ? pf.Value.ToString() : "";
						break;

					default:
						strRet = "";
						break;
				}
			}
			return strRet;
		}

		/// <summary>
		/// Piecewise formula: below 85528.0 it is x * 0.18 - 556.02, and at or above it is 14839.02
		/// plus 0.32 of the excess. The two pieces meet at the threshold, since 85528 * 0.18 -
		/// 556.02 = 14839.02. For x = 100000 the result is 14839.02 + 14472 * 0.32 = 19470.06.
		/// Small x gives a negative result (x = 1000 gives -376.02), which is returned as it is.
		/// </summary>
		protected static double CalcTax(double x)
		{
			double tax = 0.0;
			if (x < 85528.0)
			{
				tax = x * 0.18 - 556.02;
			}
			else
			{
				tax = 14839.02 + (x - 85528.0) * 0.32;
			}
			return tax;
		}

		/// <summary>
		/// Joins the fields at these offsets from f, in this order: f, f+1, f+12, f+11, f+8, f+9,
		/// then "/" and f+10, with spaces between the rest. With f = 20 it reads fields 20 21 32 31
		/// 28 29/30. Every one of these fields must exist.
		/// </summary>
		protected string GetPodatnikLongName(int f)
		{
			string strName = GetField(f.ToString()).Value.ToString();
			strName += " ";
			strName += GetField((f + 1).ToString()).Value.ToString();
			strName += " ";
			strName += GetField((f + 12).ToString()).Value.ToString();
			strName += " ";
			strName += GetField((f + 11).ToString()).Value.ToString();
			strName += " ";
			strName += GetField((f + 8).ToString()).Value.ToString();
			strName += " ";
			strName += GetField((f + 9).ToString()).Value.ToString();
			strName += "/";
			strName += GetField((f + 10).ToString()).Value.ToString();
			return strName;
		}

		/// <summary>
		/// Field f+1 followed by field f, separated by a space, which is the first two parts of the
		/// long name in reverse order.
		/// </summary>
		protected string GetPodatnikShortName(int f)
		{
			string strName = GetField((f + 1).ToString()).Value.ToString();
			strName += " ";
			strName += GetField(f.ToString()).Value.ToString();
			return strName;
		}

		public virtual string GetPodatnikLongName()
		{
			return "";
		}

		public virtual string GetPodatnikShortName()
		{
			return "";
		}

		public virtual string GetTax()
		{
			return "";
		}

		public virtual string GetPodatnikYear()
		{
			return "";
		}

		/// <summary>
		/// Pushes a tagged value into every field of every document in the collection, this one
		/// included. Each non-null field gets the tag and value through CopyValue, and the field
		/// decides there whether it takes the value. Fields are reached by flat index, as in
		/// GetField(int).
		/// </summary>
		public void UpdateTagFields(string tag, object v)
		{
			foreach (Document doc in m_documents.DocItems)
			{
				int count = doc.GetFieldsCount();
				for (int i = 0; i < count; ++i)
				{
					Field field = doc.GetField(i);
					if (field != null)
					{
						field.CopyValue(tag, v);
					}
				}
			}
		}

		/// <summary>
		/// Hook where a master pulls data from its children; the base version is empty.
		/// </summary>
		public virtual void UpdateFromChilds()
		{
		}

		/// <summary>
		/// Counts the direct children of this document that have the given type, whether they are
		/// taxpayer or spouse documents.
		/// </summary>
		protected int GetChildCount(DocType t)
		{
			int count = 0;
			foreach (Document child in m_childDocuments)
			{
				if (child.m_docType == t)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Counts the master's children that share both this document's type and its
		/// taxpayer/spouse flag, this document included. Returns 0 when there is no master.
		/// </summary>
		protected int GetChildCount()
		{
			int count = 0;
			if (m_masterDocument != null)
			{
				foreach (Document child in m_masterDocument.m_childDocuments)
				{
					if (child.m_bPodatnik == m_bPodatnik && child.m_docType == m_docType)
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// One-based position of this document among its master's children of the same type. For
		/// children [PIT_O, PIT_B, PIT_O(this)] a PIT_O gets 2. Returns 0 without a master, and the
		/// total count of the type if this document is not in the list.
		/// </summary>
		protected int GetChildNumber()
		{
			int number = 0;
			if (m_masterDocument != null)
			{
				foreach (Document child in m_masterDocument.m_childDocuments)
				{
					if (child.m_docType == m_docType)
					{
						number++;
					}
					if (child == this)
					{
						break;
					}
				}
			}
			return number;
		}

		/// <summary>
		/// Writes GetChildNumber into the named field, if that field exists.
		/// </summary>
		protected void SetChildNumber(string name)
		{
			int number = GetChildNumber();
			PageField pf = GetField(name);
			if (pf != null)
			{
				pf.SetValue(number);
			}
		}

		/// <summary>
		/// A null d gives an empty list, never null; the overload below also filters on the
		/// taxpayer/spouse flag.
		/// </summary>
		public static List<Document> GetChildDocuments(Document d, DocType t)
		{
			List<Document> list = new List<Document>();
			if (d != null)
			{
				foreach (Document child in d.m_childDocuments)
				{
					if (child.m_docType == t)
					{
						list.Add(child);
					}
				}
			}
			return list;
		}

		public static List<Document> GetChildDocuments(Document d, DocType t, bool podatnik)
		{
			List<Document> list = new List<Document>();
			if (d != null)
			{
				foreach (Document child in d.m_childDocuments)
				{
					if (child.m_docType == t && child.Podatnik == podatnik)
					{
						list.Add(child);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Each overload writes a child count into a field and skips a missing field. This one
		/// takes the field itself; the next ones look it up by name.
		/// </summary>
		public void SetFieldChildCount(DocType t, PageField f)
		{
			int count = GetChildCount(t);
			if (f != null)
			{
				f.SetValue(count);
			}
		}

		public void SetFieldChildCount(DocType t, string fieldName)
		{
			int count = GetChildCount(t);
			PageField pf = GetField(fieldName);
			if (pf != null)
			{
				pf.SetValue(count);
			}
		}

		/// <summary>
		/// Falls back to t2 only when there is no child of type t1. Zero children of t1 and two of
		/// t2 writes 2, while one child of t1 writes 1 and ignores t2.
		/// </summary>
		public void SetFieldChildCount(DocType t1, DocType t2, string fieldName)
		{
			int count = GetChildCount(t1);
			if (count == 0)
			{
				count = GetChildCount(t2);
			}
			PageField pf = GetField(fieldName);
			if (pf != null)
			{
				pf.SetValue(count);
			}
		}

		/// <summary>
		/// Uses the sibling count from GetChildCount(), not the count of this document's own
		/// children.
		/// </summary>
		public void SetFieldChildCount(string fieldName)
		{
			int count = GetChildCount();
			PageField pf = GetField(fieldName);
			if (pf != null)
			{
				pf.SetValue(count);
			}
		}

		/// <summary>
		/// Fixed list of types treated as masters; it does not read the instance flag m_bMaster.
		/// </summary>
		public static bool IsMaster(DocType t)
		{
			switch (t)
			{
				case DocType.PIT_36_Document:
				case DocType.PIT_36L_Document:
				case DocType.PIT_37_Document:
				case DocType.PIT_38_Document:
				case DocType.PIT_39_Document:
				case DocType.PIT_40_Document:
				case DocType.PIT_28_Document:
					return true;

				default:
					return false;
			}
		}

		public static bool IsMaster(string name)
		{
			// Enum.Parse throws ArgumentException for a name that is not a DocType member, such as
			// "PIT_37" without the "_Document" suffix.
			DocType type = (DocType) Enum.Parse(typeof(DocType), name);
			return IsMaster(type);
		}

		public bool IsMaster()
		{
			return m_bMaster;
		}

		public void SetMaster(bool bMaster)
		{
			m_bMaster = bMaster;
		}

		/// <summary>
		/// Total over all pages. GetField(int), FindEditField and UpdateTagFields use the same
		/// page-then-field order.
		/// </summary>
		public int GetFieldsCount()
		{
			int count = 0;
			for (int i = 0; i < m_pages.Count; ++i)
			{
				count += m_pages[i].GetFieldCount();
			}
			return count;
		}

		/// <summary>
		/// The first page that has the name wins, so a name repeated on a later page cannot be
		/// reached here. Returns null when no page has it.
		/// </summary>
		public PageField GetField(string name)
		{
			for (int i = 0; i < m_pages.Count; ++i)
			{
				for (int j = 0; j < m_pages[i].GetFieldCount(); ++j)
				{
					PageField pf = m_pages[i].GetField(name);
					if (pf != null)
					{
						return pf;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same first-match search, by tag. Validate and GetChangeablePersonField rely on each tag
		/// being found on the earliest page that carries it.
		/// </summary>
		public PageField GetTagField(string tag)
		{
			for (int i = 0; i < m_pages.Count; ++i)
			{
				for (int j = 0; j < m_pages[i].GetFieldCount(); ++j)
				{
					PageField pf = m_pages[i].GetTagField(tag);
					if (pf != null)
					{
						return pf;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Maps a flat index over all pages to one field. With pages of 3 and 5 fields, index 4
		/// passes positions 0 to 2 on page 0 and lands on page 1, field 1. An index out of range,
		/// or a negative one, returns null.
		/// </summary>
		public PageField GetField(int index)
		{
			int current = 0;
			for (int i = 0; i < m_pages.Count; ++i)
			{
				for (int j = 0; j < m_pages[i].GetFieldCount(); ++j)
				{
					if (current == index)
					{
						PageField pf = m_pages[i].GetField(j);
						if (pf != null)
						{
							return pf;
						}
					}
					current++;
				}
			}
			return null;
		}

		/// <summary>
		/// Gives the page and field position of the first field in edit state, or -1 for both when
		/// no field is being edited.
		/// </summary>
		public bool FindEditField(out int iPage, out int iField)
		{
			iPage = iField = -1;
			for (int i = 0; i < m_pages.Count; ++i)
			{
				for (int j = 0; j < m_pages[i].GetFieldCount(); ++j)
				{
					PageField pf = m_pages[i].GetField(j);
					if (pf.InEditState)
					{
						iPage = i;
						iField = j;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Flat-index version: on success, index is the position GetField(int) uses. When no field
		/// is being edited, index ends equal to GetFieldsCount.
		/// </summary>
		public bool FindEditField(out int index)
		{
			index = 0;
			for (int i = 0; i < m_pages.Count; ++i)
			{
				for (int j = 0; j < m_pages[i].GetFieldCount(); ++j)
				{
					PageField pf = m_pages[i].GetField(j);
					if (pf.InEditState)
					{
						return true;
					}
					index++;
				}
			}
			return false;
		}

		/// <summary>
		/// Tags field "1" on the first page so Validate can find both identifiers by tag. It needs
		/// the pages, so the constructors call it after DocumentNew.
		/// </summary>
		protected virtual void SetNipTag()
		{
			if (m_pages.Count > 0)
			{
				PageField pf = m_pages[0].GetField("1");
				if (pf != null)
				{
					if (m_bPodatnik)
					{
						pf.Tag = "Podatnik.Nip";
					}
					else
					{
						pf.Tag = "Malzonek.Nip";
					}
				}
			}
		}

		/// <summary>
		/// Adds one row of three fields with consecutive names from startName, so startName 15
		/// gives 15, 16 and 17. Multiplying cy by 0 keeps top at y. The tags use the ".Name",
		/// ".Surname" and ".BirdthDate" suffixes that InsertPodatnikDataByTag looks up.
		/// </summary>
		protected void AddShortPodatnikData(Page p, string person, int startName, int x, int y, float cy)
		{
			PageField pf;
			float top = y + cy * 0f;

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x, (int)top, 390, 28), Field.Kategoria.Nazwisko);
			pf.SetValue("");
			pf.Tag = person + ".Name";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 407, (int)top, 305, 28), Field.Kategoria.Imie);
			pf.SetValue("");
			pf.Tag = person + ".Surname";

			pf = p.AddDateField((startName++).ToString(), new Rectangle(x + 730, (int)top, 238, 28));
			pf.SetValue("");
			pf.Tag = person + ".BirdthDate";
		}

		/// <summary>
		/// Takes the tag prefix from m_bPodatnik instead of an argument.
		/// </summary>
		protected void AddShortPodatnikData(Page p, int startName, int x, int y, float cy)
		{
			string person = "Podatnik";
			if (!m_bPodatnik)
			{
				person = "Malzonek";
			}
			AddShortPodatnikData(p, person, startName, x, y, cy);
		}

		/// <summary>
		/// Here "to" is exclusive, unlike in IsAllEmpty and ClearErrorMessage: (10, 13) changes
		/// fields 10, 11 and 12. Missing names are skipped.
		/// </summary>
		protected void SetFieldAttribute(int from, int to, Field.FieldAttribute att)
		{
			for (int i = from; i < to; ++i)
			{
				PageField pf = GetField(i.ToString());
				if (pf != null)
				{
					pf.Attribute = att;
				}
			}
		}

		/// <summary>
		/// Each name must resolve to a field, because the lookup result is used directly; the same
		/// holds for the next two methods.
		/// </summary>
		protected void SetReadOnlyFieldAttribute(params string[] names)
		{
			for (int i = 0; i < names.Length; ++i)
			{
				GetField(names[i]).Attribute = Field.FieldAttribute.ReadOnly;
			}
		}

		protected void SetFieldAttribute(string[] names, Field.FieldAttribute att)
		{
			for (int i = 0; i < names.Length; ++i)
			{
				GetField(names[i]).Attribute = att;
			}
		}

		public void SetValues(string[] names, double wartosc)
		{
			for (int i = 0; i < names.Length; ++i)
			{
				GetField(names[i]).SetValue(wartosc);
			}
		}

		/// <summary>
		/// Builds the full address block: 13 fields named startName to startName+12, in four rows
		/// at y, y+cy, y+2cy and y+3cy. Their tags carry the suffixes that InsertPodatnikDataByTag
		/// fills, so a data set row reaches these fields without knowing their numbers. The country
		/// field is the only one not given an empty starting value.
		/// </summary>
		protected void AddPodatnikData(Page p, string person, int startName, int x, int y, float cy)
		{
			PageField pf;

			// wiersz 1: nazwisko, imie, data urodzenia
			float top = y + cy * 0f;
			pf = p.AddTextField((startName++).ToString(), new Rectangle(x, (int)top, 385, 28), 81, Field.Kategoria.Nazwisko);
			pf.SetValue("");
			pf.Tag = person + ".Name";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 406, (int)top, 305, 28), 30, Field.Kategoria.Imie);
			pf.SetValue("");
			pf.Tag = person + ".Surname";

			pf = p.AddDateField((startName++).ToString(), new Rectangle(x + 731, (int)top, 238, 28));
			pf.SetValue("");
			pf.Tag = person + ".BirdthDate";

			// wiersz 2: kraj, wojewodztwo, powiat
			top = y + cy * 1f;
			pf = p.AddPolskaField((startName++).ToString(), new Rectangle(x, (int)top, 200, 28));
			pf.Tag = person + ".Country";

			pf = p.AddWojewodztwoField((startName++).ToString(), new Rectangle(x + 216, (int)top, 420, 28));
			pf.SetValue("");
			pf.Tag = person + ".Wojewodztwo";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 664, (int)top, 300, 28), 36, Field.Kategoria.Powiat);
			pf.SetValue("");
			pf.Tag = person + ".Powiat";

			// wiersz 3: gmina, ulica, nr domu, nr lokalu
			top = y + cy * 2f;
			pf = p.AddTextField((startName++).ToString(), new Rectangle(x, (int)top, 250, 28), 36, Field.Kategoria.Gmina);
			pf.SetValue("");
			pf.Tag = person + ".Gmina";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 261, (int)top, 500, 28), 65, Field.Kategoria.Ulica);
			pf.SetValue("");
			pf.Tag = person + ".Street";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 779, (int)top, 90, 28), 9, Field.Kategoria.NrDomu);
			pf.SetValue("");
			pf.Tag = person + ".NrDomu";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 892, (int)top, 90, 28), 10, Field.Kategoria.NrLokalu);
			pf.SetValue("");
			pf.Tag = person + ".NrLokalu";

			// wiersz 4: miejscowosc, kod pocztowy, poczta
			top = y + cy * 3f;
			pf = p.AddTextField((startName++).ToString(), new Rectangle(x, (int)top, 410, 28), 56, Field.Kategoria.Miasto);
			pf.SetValue("");
			pf.Tag = person + ".City";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 430, (int)top, 150, 28), Field.Kategoria.KodPocztowy);
			// Accepts two digits, a dash and three digits, such as "12-345"; any other text shows
			// the message set on the next line.
			pf.SetRegexPattern("^[0-9][0-9]-[0-9][0-9][0-9]$");
			pf.ValidationErrorMessage = "Wpisz kod pocztowy";
			pf.SetValue("");
			pf.Tag = person + ".PostCode";

			pf = p.AddTextField((startName++).ToString(), new Rectangle(x + 598, (int)top, 380, 28), 56, Field.Kategoria.Poczta);
			pf.SetValue("");
			pf.Tag = person + ".Poczta";
		}

		/// <summary>
		/// Refuses both a missing field and a ReadOnly one, so loading person data never overwrites
		/// a locked field.
		/// </summary>
		private bool CanChangePersonData(PageField f)
		{
			return f != null && !(f.Attribute == Field.FieldAttribute.ReadOnly);
		}

		/// <summary>
		/// The tag is m_strPerson plus the suffix, for example "Malzonek.City" after
		/// InsertPodatnikDataMalzonek.
		/// </summary>
		private PageField GetChangeablePersonField(string suffix)
		{
			PageField pf = GetTagField(m_strPerson + suffix);
			if (CanChangePersonData(pf))
			{
				return pf;
			}
			return null;
		}

		/// <summary>
		/// Copies one person's row into fields found by tag. A column is written only when it is
		/// not null, so a null column leaves its field unchanged. The field tagged ".Nip" gets the
		/// NIP (or "" when that column is null), or the PESEL when isNip is false. Then the
		/// registration address is looked up by PESEL in the same data set, the document is
		/// validated and every page panel is redrawn.
		/// </summary>
		private void InsertPodatnikDataByTag(Datasets.DataSetPodatnik.PodatnikRow row, bool isNip)
		{
			PageField pf;
			m_strPesel = row.Pesel;

			pf = GetChangeablePersonField(".Nip");
			if (pf != null)
			{
				if (isNip)
				{
					if (!row.IsNipNull())
					{
						pf.SetValue(row.Nip);
					}
					else
					{
						pf.SetValue("");
					}
				}
				else
				{
					pf.SetValue(row.Pesel);
				}
			}

			if (!row.IsNameNull())
			{
				pf = GetChangeablePersonField(".Name");
				if (pf != null)
				{
					pf.SetValue(row.Name);
				}
			}
			if (!row.IsSurnameNull())
			{
				pf = GetChangeablePersonField(".Surname");
				if (pf != null)
				{
					pf.SetValue(row.Surname);
				}
			}
			if (!row.IsBirdthDateNull())
			{
				pf = GetChangeablePersonField(".BirdthDate");
				if (pf != null)
				{
					pf.SetValue(row.BirdthDate);
				}
			}
			if (!row.IsCountryNull())
			{
				pf = GetChangeablePersonField(".Country");
				if (pf != null)
				{
					pf.SetValue(row.Country);
				}
			}
			if (!row.IsWojewodztwoNull())
			{
				pf = GetChangeablePersonField(".Wojewodztwo");
				if (pf != null)
				{
					pf.SetValue(row.Wojewodztwo);
				}
			}
			if (!row.IsPowiatNull())
			{
				pf = GetChangeablePersonField(".Powiat");
				if (pf != null)
				{
					pf.SetValue(row.Powiat);
				}
			}
			if (!row.IsGminaNull())
			{
				pf = GetChangeablePersonField(".Gmina");
				if (pf != null)
				{
					pf.SetValue(row.Gmina);
				}
			}
			if (!row.IsStreetNull())
			{
				pf = GetChangeablePersonField(".Street");
				if (pf != null)
				{
					pf.SetValue(row.Street);
				}
			}
			if (!row.IsNrDomuNull())
			{
				pf = GetChangeablePersonField(".NrDomu");
				if (pf != null)
				{
					pf.SetValue(row.NrDomu);
				}
			}
			if (!row.IsNrLokaluNull())
			{
				pf = GetChangeablePersonField(".NrLokalu");
				if (pf != null)
				{
					pf.SetValue(row.NrLokalu);
				}
			}
			if (!row.IsCityNull())
			{
				pf = GetChangeablePersonField(".City");
				if (pf != null)
				{
					pf.SetValue(row.City);
				}
			}
			if (!row.IsPostCodeNull())
			{
				pf = GetChangeablePersonField(".PostCode");
				if (pf != null)
				{
					pf.SetValue(row.PostCode);
				}
			}
			if (!row.IsPocztaNull())
			{
				pf = GetChangeablePersonField(".Poczta");
				if (pf != null)
				{
					pf.SetValue(row.Poczta);
				}
			}
			if (!row.IsImieMatkiNull())
			{
				pf = GetChangeablePersonField(".ImieMatki");
				if (pf != null)
				{
					pf.SetValue(row.ImieMatki);
				}
			}
			if (!row.IsDrugieImieNull())
			{
				pf = GetChangeablePersonField(".DrugieImie");
				if (pf != null)
				{
					pf.SetValue(row.DrugieImie);
				}
			}
			if (!row.IsImieOjcaNull())
			{
				pf = GetChangeablePersonField(".ImieOjca");
				if (pf != null)
				{
					pf.SetValue(row.ImieOjca);
				}
			}
			if (!row.IsMiejsceUrodzeniaNull())
			{
				pf = GetChangeablePersonField(".BirdthPlace");
				if (pf != null)
				{
					pf.SetValue(row.MiejsceUrodzenia);
				}
			}
			if (!row.IsNumerDokumentuNull())
			{
				pf = GetChangeablePersonField(".NumerDokumentu");
				if (pf != null)
				{
					pf.SetValue(row.NumerDokumentu);
				}
			}
			if (!row.IsRodzajDokumentuNull())
			{
				pf = GetChangeablePersonField(".RodzajDokumentu");
				if (pf != null)
				{
					pf.SetValue(row.RodzajDokumentu);
				}
			}
			if (!row.IsObywatelstwoNull())
			{
				pf = GetChangeablePersonField(".Obywatelstwo");
				if (pf != null)
				{
					pf.SetValue(row.Obywatelstwo);
				}
			}
			if (!row.IsNazwiskoRodoweNull())
			{
				pf = GetChangeablePersonField(".NazwiskoRodowe");
				if (pf != null)
				{
					pf.SetValue(row.NazwiskoRodowe);
				}
			}
			// One column sets both boxes, so whenever both fields exist one is checked and the
			// other is not.
			if (!row.IsSexIsMenNull())
			{
				pf = GetChangeablePersonField(".Men");
				if (pf != null)
				{
					pf.SetValue(row.SexIsMen);
				}
				pf = GetChangeablePersonField(".Woman");
				if (pf != null)
				{
					pf.SetValue(!row.SexIsMen);
				}
			}

			// adres zameldowania
			Datasets.DataSetPodatnik dataSet = (Datasets.DataSetPodatnik)row.Table.DataSet;
			// Finds the address row by the person's PESEL in the same data set. If no row is
			// found, every "...Meldunek" field keeps its value.
			Datasets.DataSetPodatnik.AdresZameldowaniaRow adres = dataSet.AdresZameldowania.FindByPesel(row.Pesel);
			if (adres != null)
			{
				if (!adres.IsCountryNull())
				{
					pf = GetChangeablePersonField(".CountryMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Country);
					}
				}
				if (!adres.IsWojewodztwoNull())
				{
					pf = GetChangeablePersonField(".WojewodztwoMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Wojewodztwo);
					}
				}
				if (!adres.IsPowiatNull())
				{
					pf = GetChangeablePersonField(".PowiatMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Powiat);
					}
				}
				if (!adres.IsGminaNull())
				{
					pf = GetChangeablePersonField(".GminaMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Gmina);
					}
				}
				if (!adres.IsStreetNull())
				{
					pf = GetChangeablePersonField(".StreetMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Street);
					}
				}
				if (!adres.IsNrDomuNull())
				{
					pf = GetChangeablePersonField(".NrDomuMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.NrDomu);
					}
				}
				if (!adres.IsNrLokaluNull())
				{
					pf = GetChangeablePersonField(".NrLokaluMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.NrLokalu);
					}
				}
				if (!adres.IsCityNull())
				{
					pf = GetChangeablePersonField(".CityMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.City);
					}
				}
				if (!adres.IsPostCodeNull())
				{
					pf = GetChangeablePersonField(".PostCodeMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.PostCode);
					}
				}
				if (!adres.IsPocztaNull())
				{
					pf = GetChangeablePersonField(".PocztaMeldunek");
					if (pf != null)
					{
						pf.SetValue(adres.Poczta);
					}
				}
			}

			// Validation runs after all values are in, so the identifier comparison and the
			// derived checks see the new data. Invalidating the panels then redraws them.
			Validate(null);

			for (int i = 0; i < m_pages.Count; ++i)
			{
				if (m_pages[i].PagePanel != null)
				{
					m_pages[i].PagePanel.Invalidate();
				}
			}
		}

		/// <summary>
		/// Sets the prefix before filling. After this call the prefix stays "Podatnik" until the
		/// other method changes it.
		/// </summary>
		public void InsertPodatnikDataPodatnik(Datasets.DataSetPodatnik.PodatnikRow row, bool isNip)
		{
			m_strPerson = "Podatnik";
			InsertPodatnikDataByTag(row, isNip);
		}

		public void InsertPodatnikDataMalzonek(Datasets.DataSetPodatnik.PodatnikRow row, bool isNip)
		{
			m_strPerson = "Malzonek";
			InsertPodatnikDataByTag(row, isNip);
		}

		public static string GetPathToSoftware()
		{
			return RegistryInfo.GetPathToSoftware();
		}

		public Document(Documents docItems, bool bPodatnik)
		{			
			// The fields that the overridden DocumentNew may read are set before the call. Because
			// DocumentNew is a virtual call from the base constructor, the override runs before
			// the derived constructor body, so it can rely on the derived field initializers but
			// not on that body.
			m_bPodatnik = bPodatnik;
			m_documents = docItems;
			m_pathToSoftware = GetPathToSoftware();
			DocumentNew();

			SetNipTag();
		}

		//Konstruktor dodatkowy dla oryginalnej PITÓW (podatnika i męża)
		public Document(Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
		{			
			m_bPodatnik = bPodatnik;
			// Stored before DocumentNew so that DocumentNew and PreventChangePodatnikOrder can
			// read the chosen settlement method.
			m_sposobRozliczenia = sposobRozliczenia;
			m_documents = docItems;
			m_pathToSoftware = GetPathToSoftware();
			DocumentNew();
			SetNipTag();
		}

        //Konstruktor dodatkowy dla oryginalnej PITÓW (podatnika i męża)
        public Document(Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
        {
            m_bPodatnik = bPodatnik;
            m_sposobRozliczenia = sposobRozliczenia;
            // The option is stored before DocumentNew for the same reason.
            m_opcjaRozliczenia = opcjaRozliczenia;
            m_documents = docItems;
            m_pathToSoftware = GetPathToSoftware();
            DocumentNew();
            SetNipTag();
        }

		/// <summary>
		/// Sprawdzenie wartosci we wszystkich polach
		/// </summary>
		public void CheckDocument()
		{
			// Validates each field's text. A field that passes has its warning cleared. A thrown
			// message becomes that field's warning, with the "\n\nAby wyjść naciśnij klawisz Esc"
			// hint removed. A final Validate(null) runs the document-wide checks.
			int count = 0;

            for (int i = 0; i < m_pages.Count; ++i)
            {
				count = m_pages[i].GetFieldCount();
				for (int j = 0; j < count; ++j)
				{
                    PageField pf = null;

                    try
                    {
                        pf = m_pages[i].GetField(j);
                        pf.UserInputValidate(pf.Value.ToString());
                        UpdateErrorMessage(WarningType.Warning, pf.Name, "");//clear error message
                    }

                    catch (Exception ex)
                    {
                        string strMsg = ex.Message;
                        if (strMsg.Contains("Aby wyjść naciśnij klawisz Esc"))
                            strMsg = strMsg.Replace("\n\nAby wyjść naciśnij klawisz Esc", "");
                        UpdateErrorMessage(WarningType.Warning, pf.Name, strMsg);
                    }
                }
			}
			Validate(null);
		}

        /// <summary>
        /// Keeps at least one box of the group checked. It acts only when pf's Attribute is the
        /// enum's zero value and pf's name is in the group. With the group "6.1","6.2", unchecking
        /// 6.1 while 6.2 is off turns 6.1 back on.
        /// </summary>
        protected void CheckBoxesOneOrMore(PageField pf, params string[] names)
        {
            if (pf != null && pf.Attribute == 0)
            {
                ArrayList arrayNames = new ArrayList(names);
                bool bContains = arrayNames.Contains(pf.Name);

                if (bContains)
                {
                    bool bChecked = false;

                    foreach (string nameEx in names)
                    {
                        // Every name in the group must be a field holding a bool.
                        bChecked |= (bool)GetField(nameEx).Value;
                    }

                    if (bChecked == false)
                    {
                        pf.SetValue(true);
                    }
                }
            }
        }

        /// <summary>
        /// Radio-button rule: when the group has zero or several checked boxes, all are cleared and
        /// pf is checked. Checking 6.2 while 6.1 is on leaves only 6.2 checked, and unchecking the
        /// only checked box checks it again.
        /// </summary>
        protected void CheckBoxesOnlyOne(PageField pf, params string[] names)
		{
			if(pf != null && pf.Attribute == 0)
			{
				ArrayList arrayNames = new ArrayList(names);
				bool bContains = arrayNames.Contains(pf.Name);
			
				int countChecked = 0;
				if(bContains)
				{
					foreach(string nameEx in names)
					{
						PageField pfEx = GetField(nameEx);
						if((bool)pfEx.Value)
						{
							countChecked++;
						}
					}

					if(countChecked > 1 || countChecked == 0)
					{
						foreach(string nameEx in names)
						{
							PageField pfEx = GetField(nameEx);
							pfEx.SetValue(false);
						}
						pf.SetValue(true);
					}
				}
			}
		}

		/// <summary>
		/// Allows zero or one checked box. Only when two or more are checked is every box cleared
		/// and pf checked again, so unchecking the last box is kept.
		/// </summary>
		protected void CheckBoxesOneOrNothing(PageField pf, params string[] names)
		{
			if(pf != null && pf.Attribute == 0)
			{
				ArrayList arrayNames = new ArrayList(names);
				bool bContains = arrayNames.Contains(pf.Name);

				int countChecked = 0;
				if(bContains)
				{
					foreach(string nameEx in names)
					{
						PageField pfEx = GetField(nameEx);
						if((bool)pfEx.Value)
						{
							countChecked++;
						}
					}
					if(countChecked > 1)
					{
						foreach(string nameEx in names)
						{
							PageField pfEx = GetField(nameEx);
							pfEx.SetValue(false);
						}
						pf.SetValue(true);
					}
				}
			}
		}

		/// <summary>
		/// Inclusive range. Each field gets WarningType.Null with an empty message.
		/// </summary>
		public void ClearErrorMessage(int from, int to)
		{
			for (int i = from; i <= to; ++i)
			{
				UpdateErrorMessage(WarningType.Null, i.ToString(), "");
			}
		}
		
		public void ClearErrorMessage(params string[] names)
		{
			foreach(string name in names)
			{
				UpdateErrorMessage(WarningType.Null, name, "");
			}
		}
		
		/// <summary>
		/// True when every field found is empty. Names with no field are skipped, so an empty list
		/// or a list of unknown names gives true.
		/// </summary>
		protected bool IsAllEmpty(params string[] names)
		{
			bool bEmpty = true;
			foreach(string name in names)
			{
				PageField pf = GetField(name);
				if(pf != null)
				{
					bEmpty = pf.IsEmpty();
					if(bEmpty == false)
					{
						break;
					}
				}
			}
			return bEmpty;
		}
		
		/// <summary>
		/// Same rule over the inclusive numeric range.
		/// </summary>
		protected bool IsAllEmpty(int from, int to)
		{
			bool bEmpty = true;
			for (int i = from; i <= to; ++i)
			{
				PageField pf = GetField(i.ToString());
				if(pf != null)
				{
					bEmpty = pf.IsEmpty();
					if(bEmpty == false)
					{
						break;
					}
				}
			}
			return bEmpty;
		}
		
		/// <summary>
		/// True only when at least one name resolves and every field found has a value. An empty
		/// list or a list of unknown names gives false, the opposite default of IsAllEmpty.
		/// </summary>
		public bool IsAllEntered(params string[] names)
		{
			bool bNotEmpty = false;
			foreach(string name in names)
			{
				PageField pf = GetField(name);
				if(pf != null)
				{
					bNotEmpty = !pf.IsEmpty();
					if(bNotEmpty == false)
					{
						break;
					}
				}
			}
			return bNotEmpty;
		}
		
		/// <summary>
		/// Same rule over the inclusive numeric range.
		/// </summary>
		public bool IsAllEntered(int from, int to)
		{
			bool bNotEmpty = false;
			for (int i = from; i <= to; ++i)
			{
				PageField pf = GetField(i.ToString());
				if(pf != null)
				{
					bNotEmpty = !pf.IsEmpty();
					if(bNotEmpty == false)
					{
						break;
					}
				}
			}
			return bNotEmpty;
		}
		
		/// <summary>
		/// A null v leaves the values unchanged, but the attribute is set on every field either
		/// way; each name must exist.
		/// </summary>
		public void SetFields(string[] names, Field.FieldAttribute att, object v)
		{
			PageField pf;
			for (int i = 0; i < names.Length; ++i)
			{
				pf = GetField(names[i]);
            
                if (v != null)
                {
                    pf.SetValue(v);
                }
				
				pf.Attribute = att;
			}
		}

        /// <summary>
        /// Returns value / 100 truncated toward zero to one decimal: 1234.56 → 123.456 → 123 →
        /// 12.3, and -1234.56 gives -12.3. The intermediate v must fit in an int, so the value must
        /// stay within about ±21.47 billion.
        /// </summary>
        public double SetOPPValue(double value)
        {
            double v = value;

            v *= 0.1;                       // przesuniecie przecinka o jedno pole w lewo
            int i = (int)v;                 // i jako calkowita wartosc v
            v = i;                          // teraz to double jest po zaokragleniu
            v = v / 10.0;                   // i znow przesuniecie przecinka o jedno pole w lewo

            return v;
        }

		public void UpdateErrorMessage(WarningType type, string field, string msg)
		{
			// Does nothing when the field is missing or there is no main form. Passing GetTitle
			// keeps messages from several documents of the same type apart. The item view always
			// gets the message; the assistant gets it only when it exists.
			PageField pf = GetField(field);
			if (pf != null && Program.m_formMain != null)
			{
				Program.m_formMain.m_docItemView.UpdateErrorMessage(pf, type, GetTitle(), field, msg);
				if (Program.m_formMain.m_assistant != null)
				{
					Program.m_formMain.m_assistant.UpdateErrorMessage(pf, type, GetTitle(), field, msg);
				}
			}
		}

		public string GetSrcPdfPath()
		{
			// Backslashes become the platform's separator, so "forms\a.pdf" becomes "forms/a.pdf"
			// where the separator is '/'.
			return (m_pathToSoftware + m_pdfName).Replace('\\', System.IO.Path.DirectorySeparatorChar);
		}

		public string GetPdfName()
		{
			return m_pdfName;
		}
		
		public void SetPdfName(string name)
		{
			m_pdfName = name;
		}

		/// <summary>
		/// Hook for writing extra XML inside the Document element after Fields; DocumentSave calls
		/// it just before the closing tag.
		/// </summary>
		protected virtual void WriteDataset()
		{
		}
		
		public virtual void ReadDataset()
		{
		}

		public void DocumentSave()
		{
			// Writes one Document element: the attributes, then a Fields element with one Field
			// per field in page order holding EditValueFormat, then the derived data, then the end
			// tag. The two settlement attributes come from the rebuilding properties, so they
			// reflect the current checkboxes and are "Null" for other types.
			m_documents.DocWriter.WriteStartElement("Document");
			m_documents.DocWriter.WriteAttributeString("Master", m_bMaster.ToString());
			m_documents.DocWriter.WriteAttributeString("Name", this.GetTypeName());
			m_documents.DocWriter.WriteAttributeString("HasDataset", "True");
			m_documents.DocWriter.WriteAttributeString("Podatnik", m_bPodatnik.ToString());
			m_documents.DocWriter.WriteAttributeString("SposobRozliczenia", this.SposobRozliczenia.ToString());
			m_documents.DocWriter.WriteAttributeString("OpcjaRozliczenia", this.OpcjaRozliczenia.ToString());

			// Zapisz pola
			m_documents.DocWriter.WriteStartElement("Fields");
			for (int i=0; i<m_pages.Count; ++i)
			{
				Page page = (Page)m_pages[i];

				for (int j=0; j<page.GetFieldCount(); ++j)
				{
					PageField pf = page.GetField(j);
					m_documents.DocWriter.WriteStartElement("Field");

					m_documents.DocWriter.WriteAttributeString("Name", pf.Name);
					m_documents.DocWriter.WriteValue(pf.EditValueFormat());

					m_documents.DocWriter.WriteEndElement();
				}
			}

			m_documents.DocWriter.WriteEndElement();

			WriteDataset();

			m_documents.DocWriter.WriteEndElement();
		}

		public void DocumentOpen()
		{
			// Reads values by position, not by the saved Name attribute: the n-th Field element
			// goes to the n-th field in page order. The layout built by DocumentNew must therefore
			// match the one that was saved. Validate(null) runs once all values are in.
			m_documents.DocReader.ReadToFollowing("Fields");

			for (int i=0; i<m_pages.Count; ++i)
			{
				Page page = (Page)m_pages[i];

				for (int j=0; j<page.GetFieldCount(); ++j)
				{
					Field pf = page.GetField(j);

					m_documents.DocReader.ReadToFollowing("Field");
					m_documents.DocReader.ReadStartElement();
                    object v = m_documents.DocReader.ReadContentAsObject();
                    pf.SetValue(v);
					m_documents.DocReader.ReadEndElement();
				}
			}
            Validate(null);
		}

		public void DocumentClear()
		{
			// A master clears its children's master links and removes each child from the
			// collection. A child removes itself from its master's list and has the master
			// revalidated and its correction boxes set again. The panels are then disposed and
			// the page list emptied, so the document has no fields afterwards.
			if (this.IsMaster() == true)
			{
				// Remove child documents
				for(int i=0; i<m_childDocuments.Count; ++i)
				{
					Document item = (Document)m_childDocuments[i];
					item.ClearMaster();
					m_documents.RemoveDocument(item);
				}
			}
			else if (m_masterDocument != null)
			{
				m_masterDocument.m_childDocuments.Remove(this);
				m_masterDocument.Validate(null);
				// For PIT master types this can turn the first-submission box back on once the
				// ORD-ZU child is gone; see RunKorektaEvent.
				m_masterDocument.RunEvents(true);
				m_masterDocument = null;
			}

			for (int i=0; i<m_pages.Count; ++i)
			{
				if(m_pages[i].PagePanel != null)
				{
					m_pages[i].PagePanel.Dispose();
				}
			}
			m_pages.Clear();
		}
		
		public static Document DocumentNew(string name, Documents docItems, bool bPodatnik)
		{
			// Parses the name, so an unknown name throws; the next two overloads behave the same
			// way.
			DocType type = (DocType) Enum.Parse(typeof(DocType), name);
			return DocumentNew(type, docItems, bPodatnik);
		}

		public static Document DocumentNew(string name, Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
		{
			DocType type = (DocType) Enum.Parse(typeof(DocType), name);
			return DocumentNew(type, docItems, bPodatnik, sposobRozliczenia);
		}

        public static Document DocumentNew(string name, Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
        {
            DocType type = (DocType)Enum.Parse(typeof(DocType), name);
            return DocumentNew(type, docItems, bPodatnik, sposobRozliczenia, opcjaRozliczenia);
        }

		public static Document DocumentNew(DocType type, Documents docItems, bool bPodatnik)
		{
			// Maps each listed type to its class. A type not in the switch returns null, so
			// callers must check the result.
			Document doc = null;

			switch (type)
			{
				case DocType.PIT_36_Document:
					doc = new PIT_36_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_37_Document:
					doc = new PIT_37_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_2K_Document:
					doc = new PIT_2K_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28_Document:
					doc = new PIT_28_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28B_Document:
					doc = new PIT_28B_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28A_Document:
					doc = new PIT_28A_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_38_Document:
					doc = new PIT_38_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_39_Document:
					doc = new PIT_39_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_40_Document:
					doc = new PIT_40_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_36L_Document:
					doc = new PIT_36L_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_O_Document:
					doc = new PIT_O_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_B_Document:
					doc = new PIT_B_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_ZG_Document:
					doc = new PIT_ZG_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_Z_Document:
					doc = new PIT_Z_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_SSER_Document:
					doc = new PIT_SSER_Document(docItems, bPodatnik);
					break;

                case DocType.PIT_M_Document:
					doc = new PIT_M_Document(docItems, bPodatnik);
					break;

                case DocType.PIT_D_Document:
                    doc = new PIT_D_Document(docItems, bPodatnik);
                    break;

				case DocType.NIP_1_Document:
					doc = new NIP_1_Document(docItems, bPodatnik);
					break;
					
				case DocType.NIP_3_Document:
					doc = new NIP_3_Document(docItems, bPodatnik);
					break;
					
				case DocType.NIP_B_Document:
					doc = new NIP_B_Document(docItems, bPodatnik);
					break;

				case DocType.NIP_C_Document:
					doc = new NIP_C_Document(docItems, bPodatnik);
					break;

                case DocType.UPL_1_Document:
                    doc = new UPL_1_Document(docItems, bPodatnik);
                    break;

				case DocType.Ordzu_Document:
					doc = new Ordzu_Document(docItems, bPodatnik);
					break;

                case DocType.Przelew_Document:
                    doc = new Przelew_Document(docItems, bPodatnik);
                    break;
			}

			return doc;
		}
		
		public static Document DocumentNew(DocType type, Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
		{
			// Only PIT_36 and PIT_37 receive the settlement method. Every other type is built as
			// in the two-argument factory, and the method is dropped.
			Document doc = null;

			switch (type)
			{
				case DocType.PIT_36_Document:
					doc = new PIT_36_Document(docItems, bPodatnik, sposobRozliczenia);
					break;

				case DocType.PIT_37_Document:
					doc = new PIT_37_Document(docItems, bPodatnik, sposobRozliczenia);
					break;

				case DocType.PIT_2K_Document:
					doc = new PIT_2K_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28_Document:
					doc = new PIT_28_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28B_Document:
					doc = new PIT_28B_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_28A_Document:
					doc = new PIT_28A_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_38_Document:
					doc = new PIT_38_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_39_Document:
					doc = new PIT_39_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_40_Document:
					doc = new PIT_40_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_36L_Document:
					doc = new PIT_36L_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_O_Document:
					doc = new PIT_O_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_B_Document:
					doc = new PIT_B_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_ZG_Document:
					doc = new PIT_ZG_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_Z_Document:
					doc = new PIT_Z_Document(docItems, bPodatnik);
					break;

				case DocType.PIT_SSER_Document:
					doc = new PIT_SSER_Document(docItems, bPodatnik);
					break;

                case DocType.PIT_M_Document:
					doc = new PIT_M_Document(docItems, bPodatnik);
					break;

                case DocType.PIT_D_Document:
                    doc = new PIT_D_Document(docItems, bPodatnik);
                    break;

				case DocType.NIP_1_Document:
					doc = new NIP_1_Document(docItems, bPodatnik);
					break;
					
				case DocType.NIP_3_Document:
					doc = new NIP_3_Document(docItems, bPodatnik);
					break;
					
				case DocType.NIP_B_Document:
					doc = new NIP_B_Document(docItems, bPodatnik);
					break;

				case DocType.NIP_C_Document:
					doc = new NIP_C_Document(docItems, bPodatnik);
					break;

                case DocType.UPL_1_Document:
                    doc = new UPL_1_Document(docItems, bPodatnik);
                    break;

				case DocType.Ordzu_Document:
					doc = new Ordzu_Document(docItems, bPodatnik);
					break;

                case DocType.Przelew_Document:
					doc = new Przelew_Document(docItems, bPodatnik);
				    break;
			}

			return doc;
		}

        public static Document DocumentNew(DocType type, Documents docItems, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
        {
            // Only PIT_36 and PIT_37 receive both values; any other type goes through the previous
            // overload.
            Document doc = null;

            switch (type)
            {
                case DocType.PIT_36_Document:
                    doc = new PIT_36_Document(docItems, bPodatnik, sposobRozliczenia, opcjaRozliczenia);
                    break;

                case DocType.PIT_37_Document:
                    doc = new PIT_37_Document(docItems, bPodatnik, sposobRozliczenia, opcjaRozliczenia);
                    break;

                default:
                    doc = DocumentNew(type, docItems, bPodatnik, sposobRozliczenia);
                    break;
            }

            return doc;
        }

		/// <summary>
		/// Hook where derived forms build their pages and fields. Every constructor calls it, then
		/// calls SetNipTag.
		/// </summary>
		public virtual void DocumentNew() 
		{
		}

        public string GetTypeName()
		{
			return m_docType.ToString();
		}

		public string GetFriendlyName()
		{
			return DocName.GetFriendlyName(m_docType);
		}

		public string GetTitle()
		{
			// Adds an "(index z count)" suffix when several documents of the same type are open.
			// With three PIT_28 documents, the second in collection order is titled "<friendly
			// name> (2z3)". A single document keeps the plain friendly name.
			string strRet = GetFriendlyName();
            int count = 0, index = 0;
            
            // ile deklaracji jest danego typu? (wystepuje wiele PITów 28)
			for (int i = 0; i < m_documents.GetDocumentCount(); ++i)
			{
				if (m_documents.DocItems[i].GetTypeName() == this.GetTypeName())
				{
					count++;
				}

                if (m_documents.DocItems[i].Equals(this))
                {
                    index = count;
                }
            }

            // jezeli wystepuje wiecej niż 1, to przedstaw sie z indeksem
			if (count > 1)
			{
                strRet = string.Format("{0} ({1}z{2})", GetFriendlyName(), index, count);
			}
			return strRet;
		}

        protected void CheckSum(double currentSum, double maxValue, params string[] fields)
        {
            // Trims the fields from last to first until the excess is gone. For currentSum 150,
            // maxValue 100 and fields A = 30, B = 40: B drops to 0 with 10 still to cut, then A
            // drops to 20. Each visited field with a positive value gets an info message.
            if (currentSum > maxValue)
            {
                double sumToReduce = currentSum - maxValue;

                for (int i = fields.Length - 1; i >= 0; i--)
                {
                    PageField pf = GetField(fields[i]);
                    // The unboxing cast needs the field to hold a double.
                    double value = (double)pf.Value;

                    if (value > 0)
                    {
                        UpdateErrorMessage(WarningType.Info, pf.Name, "Zmniejszono kwotę do wielkości podatku");
                    }

                    if (value >= sumToReduce)
                    {
                        pf.SetValue(value - sumToReduce);
                        break;
                    }
                    else
                    {
                        sumToReduce -= value;
                        pf.SetValue(0.0);
                    }
                }
            }
        }

		public virtual void Validate(PageField pf)
		{
			// Porównaj NIP-y
			PageField pfNipPodatnik = GetTagField("Podatnik.Nip");
			// Base checks: flags the taxpayer's identifier field when both tagged identifiers are
			// equal and non-empty, redraws the panels, validates any Przelew children of a master,
			// and calls DisplayWarningMessages last.
			PageField pfNipMalzonek = GetTagField("Malzonek.Nip");

			if(pfNipPodatnik != null && pfNipMalzonek != null &&
				pfNipPodatnik.Value.ToString() == pfNipMalzonek.Value.ToString() &&
				!string.IsNullOrEmpty(pfNipPodatnik.Value.ToString()) &&
				!string.IsNullOrEmpty(pfNipMalzonek.Value.ToString()))
			{
				UpdateErrorMessage(WarningType.Warning, pfNipPodatnik.Name, "NIP lub PESEL Podatnika i Małżonka są identyczne. Wprowadź poprawne dane.");
			}

			for (int i = 0; i < m_pages.Count; ++i)
			{
				if(m_pages[i].PagePanel != null)
				{
					m_pages[i].PagePanel.Invalidate();
				}
			}

            if (IsMaster() == true)
            {
                foreach (Document child in m_childDocuments)
                {
                    if (child.DocType == DocType.Przelew_Document)
                    {
                        child.Validate(pf);
                    }
                }
            }

			DisplayWarningMessages();
		}

        public virtual void RunEvents(bool AfterRemove)
        {
            // Maps the type to the prefix of its correction boxes: "10" for PIT_36 and PIT_37, "6"
            // for the other master types. Any other type does nothing.
            switch (m_docType)
            {
                case DocType.PIT_36_Document:
                case DocType.PIT_37_Document:
                    RunKorektaEvent("10", AfterRemove);
                    break;
                case DocType.PIT_36L_Document:
                case DocType.PIT_38_Document:
                case DocType.PIT_39_Document:
                case DocType.PIT_40_Document:
                case DocType.PIT_28_Document:
                    RunKorektaEvent("6", AfterRemove);
                    break;
            }
        }

        private void RunKorektaEvent(string FieldName, bool AfterRemove)
        {
            // For prefix P: with AfterRemove, if "P.1" is off and no ORD-ZU child is left, P.1 is
            // turned on and P.2 off. Otherwise, a checked "P.2" adds an ORD-ZU child if there is
            // none and shows its tab. A checked "P.1" with an ORD-ZU child removes that document
            // and reinitializes the form.
            if (AfterRemove == true)
            {
                if (!(bool)GetField(string.Format("{0}.1", FieldName)).Value && !HasOrdZu()) //korekta była, ale kliknięto na Pierwsza w tym miesiącu
                {
                    GetField(string.Format("{0}.1", FieldName)).SetValue(true);
                    GetField(string.Format("{0}.2", FieldName)).SetValue(false);
                }
            }
            else
            {
                if ((bool)GetField(string.Format("{0}.2", FieldName)).Value) //korekta !!!
                {
                    if (!HasOrdZu())
                    {
                        Document doc = m_documents.AddDocument(false, DocType.Ordzu_Document, Podatnik);
                        // The new document is attached with AddChild before the form is
                        // reinitialized and the "ORD-ZU" tab is selected.
                        AddChild(doc);
                        m_documents.UpdateTagFields();
                        Program.m_formMain.Initialize();
                        Program.m_formMain.m_tabControlMain.SelectedTabPage = GetTabPage("ORD-ZU");
                    }
                }
                else if ((bool)GetField(string.Format("{0}.1", FieldName)).Value && HasOrdZu()) //pierwsza w miesiącu!!!
                {
                    m_documents.RemoveDocument("Ordzu_Document");
                    //tu zamieniam jezeli jestem na tabie asysta!
                    DevExpress.XtraTab.XtraTabPage page = Program.m_formMain.m_tabControlMain.SelectedTabPage;
                    Program.m_formMain.Initialize();
                    if (this.HasAssistant && page.Text == GetTabPage("Asysta").Text)
                    {
                        Program.m_formMain.m_tabControlMain.SelectedTabPage = GetTabPage("Asysta");
                    }
                }
            }
        }

        private DevExpress.XtraTab.XtraTabPage GetTabPage(string caption)
        {
            // Returns the first tab whose caption matches exactly, or null when none does.
            DevExpress.XtraTab.XtraTabPage page = null;
            foreach (DevExpress.XtraTab.XtraTabPage x in Program.m_formMain.m_tabControlMain.TabPages)
            {
                if (x.Text == caption)
                {
                    page = x;
                    break;
                }
            }
            return page;
        }

		protected void PreventChangePodatnikOrder()
		{
			// Applies the stored settlement method and option to the form. The chosen method box
			// is checked and the boxes of the other pairing are locked read-only; ZMalzonkiem1,
			// for example, checks "6.2" and locks "6.1" and "6.4". It reads the stored fields, not
			// the rebuilding properties, so it must run before those are read. Boxes "6.1" to
			// "6.4", "7" and "8" must exist.
			PageField pfTemp = null;

			switch (this.m_sposobRozliczenia)
			{
				case SposobRozliczenia.Indywidualnie:
				{
					pfTemp = GetField("6.1");
					pfTemp.SetValue(true);
					pfTemp = GetField("6.2");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					pfTemp = GetField("6.3");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					break;
				}

				case SposobRozliczenia.ZMalzonkiem1:
				{
					pfTemp = GetField("6.2");
					pfTemp.SetValue(true);
					pfTemp = GetField("6.1");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					pfTemp = GetField("6.4");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					break;
				}

				case SposobRozliczenia.ZMalzonkiem2:
				{
					pfTemp = GetField("6.3");
					pfTemp.SetValue(true);
					pfTemp = GetField("6.1");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					pfTemp = GetField("6.4");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					break;
				}

				case SposobRozliczenia.Samotnie:
				{
					pfTemp = GetField("6.1");
					pfTemp.SetValue(false);
					pfTemp = GetField("6.4");
					pfTemp.SetValue(true);
					pfTemp = GetField("6.2");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					pfTemp = GetField("6.3");
					pfTemp.Attribute = Field.FieldAttribute.ReadOnly;
					break;
				}

				default:
				{
					break;
				}
			}

		    // Only turns boxes on. A box that is already checked stays checked whatever the option
		    // is, and Null changes nothing.
		    switch (this.m_opcjaRozliczenia)
		    {
                case OpcjaRozliczenia.Wszystkie:
                    pfTemp = GetField("7");
                    pfTemp.SetValue(true);
                    pfTemp = GetField("8");
                    pfTemp.SetValue(true);
                    break;
                case OpcjaRozliczenia.Podatnik:
                    pfTemp = GetField("7");
                    pfTemp.SetValue(true);
                    break;
                case OpcjaRozliczenia.Małzonek:
                    pfTemp = GetField("8");
                    pfTemp.SetValue(true);
                    break;
                default:
                    break;
		    }
        }


		/// <summary>
		/// Hook called at the end of Validate; the base version is empty.
		/// </summary>
		protected virtual void DisplayWarningMessages()
		{
		}

        protected static void SetKrsRegex(PageField f)
        {
            // Ten digits, each optionally followed by one space: "0000012345" and "0 0 0 0 0 1 2 3
            // 4 5 " both match, but a double space does not.
            f.SetRegexPattern("^([0-9][ ]?){10}$");
            f.ValidationErrorMessage = "Wpisz poprawny numer KRS - 10 cyfr, dozwolona 1 spacja po każdej cyfrze";
        }

        public virtual bool IsKorekta()
        {
            return false;
        }

        public virtual bool HasOrdZu()
        {
            // True when any direct child is an ORD-ZU document.
            List<Document> l = Document.GetChildDocuments(this, DocType.Ordzu_Document);
            return l.Count > 0;
        }

        protected virtual void ButtonSumatorClick(object sender)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Shared handler for every Σ button. The sender is the button, and its Name is the
            // field name.
            ButtonSumatorClick(sender);
        }

        protected void AddingSumator(List<string> FildsOsobno, List<string> FieldsRazem)
        {
            // Adds a Σ button to each field in the first list, and to each field in the second
            // list only on a spouse document. TabStop false keeps the buttons out of keyboard
            // navigation, and every name must exist.
            PageField pf;            
            foreach (string s in FildsOsobno)
            {
                pf = null;
                pf = GetField(s);
                System.Windows.Forms.Button b = new System.Windows.Forms.Button();
                b.TabStop = false;
                b.Name = s;
                b.Height = 20;
                b.Width = 25;
                b.Text = "Σ";
                b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                b.Font = new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Bold,
                                System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                b.Click += new System.EventHandler(this.button1_Click);
                pf.AddButton(b);
            }            
            if (!m_bPodatnik)
            {
                PageField pfjw;
                foreach (string s in FieldsRazem)
                {
                    pfjw = GetField(s);
                    System.Windows.Forms.Button b = new System.Windows.Forms.Button();
                    b.TabStop = false;
                    b.Name = s;
                    b.Height = 20;
                    b.Width = 25;
                    b.Text = "Σ";
                    b.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    b.Font = new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Bold,
                                    System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                    b.Click += new System.EventHandler(this.button1_Click);
                    pfjw.AddButton(b);
                }
            }
        }

        protected void AddUrzedySkarboweButton(string FieldName)
        {
            // The button carries the field name so the click handler can find the field. AutoSize
            // lets the button grow past the 150 width.
            PageField p = GetField(FieldName);
            System.Windows.Forms.Button b = new System.Windows.Forms.Button();
            b.Name = FieldName;
            b.Height = 20;
            b.Width = 150;
            b.Text = "Wybierz urząd skarbowy...";
            b.TextAlign = ContentAlignment.MiddleCenter;
            // Under Mono the caption is wider than 150 and, wrapped, does not fit at all.
            b.AutoSize = true;
            b.Click += new System.EventHandler(buttonUrzedySkarbowe_Click);
            p.AddButton(b);
        }

        private void buttonUrzedySkarbowe_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog and gives it this document, the field name taken from the
            // button, and the field's current text.
            Pity.Dialogs.UrzedySkarboweDialog d = new Pity.Dialogs.UrzedySkarboweDialog();
            d.Document = this;
            d.FieldName = (sender as System.Windows.Forms.Button).Name;
            d.FieldValue = GetField((sender as System.Windows.Forms.Button).Name).Value.ToString();
            d.ShowDialog();
        }
	}
}
