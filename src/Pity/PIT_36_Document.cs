/*
 * Defines the document for the pit-36 form. DocumentNew lays out six page images with numbered
 * fields. UpdateFromChilds copies amounts from PIT_B and PIT_ZG child documents into those fields,
 * and Validate recomputes every derived amount, caps entered amounts against what remains and
 * works out the tax through CalcTax before handing over to base.Validate. Fields are addressed by
 * string name through GetField and the indexer, so the numbering produced in DocumentNew and
 * AddTable must match the names the calculations use. The calculator dataset m_datasetkalkulator
 * is shared by the sumator dialogs and by persistence, where WriteDataset and ReadDataset handle
 * it ahead of the base data in the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using DevExpress.XtraNavBar;
using System.Reflection;
using Pity.Datasets;

namespace Pity
{
	/// <summary>
	/// Document subclass for the pit-36 form. Each constructor fixes the PDF path and DocType, and
	/// the overrides below supply the layout, child aggregation, validation and the values other
	/// code reads through the Get* methods.
	/// </summary>
	public class PIT_36_Document : Document
	{
		/// <summary>
		/// Reports an assistant for this document type unconditionally.
		/// </summary>
		public override bool HasAssistant
		{
			get
			{
				return true;
			}
		}

		ToolTip m_toolTip = new ToolTip();
		/// <summary>
		/// Calculator data behind the sumator buttons. The dialogs opened in ButtonSumatorClick
		/// load it and write back into it on OK, WriteDataset saves it, and ReadDataset replaces
		/// the instance with one loaded from the file.
		/// </summary>
		DataSetKalkulator m_datasetkalkulator = new DataSetKalkulator();
		/// <summary>
		/// Name of the button last clicked in ButtonSumatorClick; it is set before a dialog opens
		/// and handed to that dialog as its FieldName.
		/// </summary>
		string FieldName = string.Empty;
		
		/// <summary>
		/// The three constructors differ only in which base constructor they chain to, and each
		/// then sets the same PDF path and DocType, so a change to either value has to be repeated
		/// in all three.
		/// </summary>
		public PIT_36_Document(Documents docs, bool bPodatnik)
			: base(docs, bPodatnik)
		{
			m_pdfName = "Pdf\\pit-36.pdf";
			m_docType = DocType.PIT_36_Document;
		}
		public PIT_36_Document(Documents docs, bool bPodatnik, SposobRozliczenia sposobRozliczenia)
			: base(docs, bPodatnik, sposobRozliczenia)
		{
			m_pdfName = "Pdf\\pit-36.pdf";
			m_docType = DocType.PIT_36_Document;
		}
		public PIT_36_Document(Documents docs, bool bPodatnik, SposobRozliczenia sposobRozliczenia, OpcjaRozliczenia opcjaRozliczenia)
			: base(docs, bPodatnik, sposobRozliczenia, opcjaRozliczenia)
		{
			m_pdfName = "Pdf\\pit-36.pdf";
			m_docType = DocType.PIT_36_Document;
		}

		/// <summary>
		/// Serialises ds into a memory stream, rewinds it and copies the resulting XML into wr
		/// inside a DataSetSumator element, the marker ReadKalkulatorInfo later searches for.
		/// Position has to go back to 0 because WriteXml leaves the stream at its end, and a reader
		/// started there would see no content.
		/// </summary>
		void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			ds.WriteXml(ms);
			ms.Position = 0;
			System.Xml.XmlReader r = System.Xml.XmlReader.Create(ms);
			// Moves the reader onto its first node so that WriteNode copies from there onward;
			// with defattr false, default attributes from a schema are not added to the copy.
			r.Read();
			wr.WriteStartElement("DataSetSumator");
			wr.WriteNode(r, false);
			wr.WriteEndElement();
		}
		/// <summary>
		/// The calculator block is written before the base data, and ReadDataset reads it first
		/// too. Because ReadKalkulatorInfo moves the shared reader forward with ReadToFollowing,
		/// changing the order on only one side would make the reader miss the block or skip past
		/// base content.
		/// </summary>
		protected override void WriteDataset()
		{
			WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);
			base.WriteDataset();
		}

		/// <summary>
		/// Positions the shared reader on the next DataSetSumator element and steps inside it with
		/// ReadStartElement, so that ds.ReadXml starts at the dataset's own content; ds is cleared
		/// first so loaded rows replace old ones. If no such element follows, ReadToFollowing
		/// returns false and ReadStartElement then throws, since the reader is not on a start tag.
		/// </summary>
		void ReadKalkulatorInfo(XmlReader r, DataSet ds)
		{
			r.ReadToFollowing("DataSetSumator");
			r.ReadStartElement();	// start dataset			 
			ds.Clear();
			ds.ReadXml(r);
		}
		public override void ReadDataset()
		{
			// A new DataSetKalkulator is created before loading, so rows held by the previous
			// instance are dropped rather than merged, and dialogs opened afterwards work on this
			// new instance.
			m_datasetkalkulator = new DataSetKalkulator();
			ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);
			base.ReadDataset();
		}
		
		/// <summary>
		/// Runs the base checks first, then the form-specific ones. Several checks first reset
		/// their field's message, through ClearErrorMessage or through UpdateErrorMessage with
		/// WarningType.Null and empty text, and write an error or warning only if the condition
		/// holds now, so those messages follow the current values. Checkbox values are cast
		/// straight to bool and amounts to double, so these fields must hold boxed values of those
		/// types.
		/// </summary>
		protected override void DisplayWarningMessages()
		{
			base.DisplayWarningMessages();
			PageField pf = null;
            // Only its presence matters: the NIP rule at the end applies when any PIT_B document
            // exists.
            Document Pit_B = m_documents.GetFirstDocument(DocType.PIT_B_Document);
            PageNipPeselField pnf;
			
			ClearErrorMessage("41", "42");
			// Year field 41 is required only while checkbox 40 is ticked; Validate makes 41
			// read-only otherwise, so both places share the same condition.
			if ((bool)GetField("40").Value)
			{
				pf = GetField("41");
				if (pf.IsEmpty())
					UpdateErrorMessage(WarningType.Error, pf.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 40");
			}
			// Same rule for checkbox 40a and year field 42.
			if ((bool)GetField("40a").Value)
			{
				pf = GetField("42");
				if (pf.IsEmpty())
					UpdateErrorMessage(WarningType.Error, pf.Name, "Podaj rok lub nie zaznaczaj kwadratu w pozycji 40a");
			}
			UpdateErrorMessage(WarningType.Null, "Straty z lat ubiegłych", "");
			// The text field 'Straty z lat ubiegłych' becomes mandatory once either amount 135 or
			// 136 is non-empty; with both empty no error is raised for it.
			if (!GetField("135").IsEmpty() || !GetField("136").IsEmpty())
			{
				pf = GetField("Straty z lat ubiegłych");
				if (pf.IsEmpty())
					UpdateErrorMessage(WarningType.Error, pf.Name, "Należy wymienić źródla strat z lat ubiegłych");
			}
			UpdateErrorMessage(WarningType.Null, "188", "");
			// An exact zero in 188 produces only a Warning-level message, unlike the Error entries
			// around it.
			if ((double)GetField("188").Value == 0)
				UpdateErrorMessage(WarningType.Warning, "188", "Upewnij się czy wprowadzona przez ciebie kwota jest prawidłowa.");
			// Ticking 318.2 makes text field 319 mandatory. Validate clears 318.2 when 317.1 is
			// ticked or when neither 317 box is, so after a Validate pass this rule can only fire
			// with 317.2 ticked.
			if ((bool)GetField("318.2").Value)
			{
				pf = GetField("319");
				if (pf.IsEmpty())
					UpdateErrorMessage(WarningType.Error, pf.Name, "Należy wypełnić pozycję 319");
			}            
			// The cast matches DocumentNew, which creates field 1 with AddNipPeselField. IsNip
			// decides whether the entered number is a NIP, and the error is raised only when a
			// PIT_B document is present.
			if (!GetField("1").IsEmpty() && Pit_B != null)
			{
				pnf = (PageNipPeselField)this.GetField("1");                
				if (!pnf.IsNip())
					UpdateErrorMessage(WarningType.Error, pnf.Name, "Wypełniając załącznik PIT-B należy podać numer NIP.");
			}

		}
		
		/// <summary>
		/// Pulls amounts from child documents into this form. Every target field, and the added
		/// value of each ZG-fed field, is reset to 0 first because the code below accumulates with
		/// +=; without the reset each call would add the children's amounts again on top of the
		/// previous result.
		/// </summary>
		public override void UpdateFromChilds()
		{
			base.UpdateFromChilds();
			this["51"] = 0;
			this["52"] = 0;
			this["53"] = 0;
			this["54"] = 0;
			this["56"] = 0;
			this["94"] = 0;
			this["95"] = 0;
			this["96"] = 0;
			this["97"] =0;
			this["99"] = 0;
			this["165"] = 0;
			this["166"] = 0;
			this["167"] = 0;
			this["171"] = 0;
			this["172"] = 0;
			GetField("43").SetAddedValue(0);
			GetField("62").SetAddedValue(0);
			GetField("67").SetAddedValue(0);
			GetField("72").SetAddedValue(0);
			GetField("77").SetAddedValue(0);
			GetField("86").SetAddedValue(0);
			GetField("105").SetAddedValue(0);
			GetField("110").SetAddedValue(0);
			GetField("115").SetAddedValue(0);
			GetField("120").SetAddedValue(0);

			// Two PIT_B lookups: the one fetched with true feeds fields 51–56 and the one fetched
			// with false feeds 94–99, the same split the PIT_ZG loop below makes on doc.Podatnik.
			// Either may be null, and its target fields then stay at the 0 set above.
			Document pitB = m_documents.GetFirstDocument(DocType.PIT_B_Document, true);
			Document pitB_Malz = m_documents.GetFirstDocument(DocType.PIT_B_Document, false);
			if (pitB != null)
			{
				// PIT_B fields land one number lower: 52→51, 53→52 (or →56 when checkbox 39 is
				// ticked), 54→53 and 55→54. For example, with 39 ticked and pitB["53"] = 1000,
				// field 56 becomes 1000 and 52 stays 0.
				this["51"] = pitB["52"];
				if ((bool)GetField("39").Value == false)
					this["52"] += pitB["53"];
				else
					this["56"] += pitB["53"];
				this["53"] += pitB["54"];
				this["54"] += pitB["55"];
			}
			if (pitB_Malz != null)
			{
				// The second PIT_B shifts by 42 instead: 52→94, 53→95, 54→96 (or →99 when 39a is
				// ticked) and 55→97.
				this["94"] += pitB_Malz["52"];
				this["95"] += pitB_Malz["53"];
				if ((bool)GetField("39a").Value == false)
					this["96"] += pitB_Malz["54"];
				else
					this["99"] += pitB_Malz["54"];
				this["97"] += pitB_Malz["55"];
			}
			// Running totals per side over the PIT_ZG children: the column 27 sums feed the relief
			// ratio below and the column 28 sums cap it.
			double zgKoszty = 0;
			double zgKosztyMalz = 0;
			double zq28 = 0;
			double zq28Malz = 0;
			// Each PIT_ZG child adds to one side chosen by its Podatnik flag. For a Podatnik
			// child, child field 9 goes into the added value of 43, 12 into 51, 15/18/21/24 into
			// the added values of 62/67/72/77 and 26 into 166. The other side uses 86, 94,
			// 105/110/115/120 and 167 in the same pattern. Added values are kept apart from the
			// indexer values and were reset to 0 above.
			List<Document> childs = GetChildDocuments(this, DocType.PIT_ZG_Document);
			foreach (Document doc in childs)
			{
				if (doc.Podatnik)
				{
					PageField pf = GetField("43");
					pf.SetAddedValue(pf.GetAddedValue() + doc["9"]);
					zgKoszty += doc["27"];
					this["51"] += doc["12"];
					pf = GetField("62");
					pf.SetAddedValue(pf.GetAddedValue() + doc["15"]);
					pf = GetField("67");
					pf.SetAddedValue(pf.GetAddedValue() + doc["18"]);
					pf = GetField("72");
					pf.SetAddedValue(pf.GetAddedValue() + doc["21"]);
					pf = GetField("77");
					pf.SetAddedValue(pf.GetAddedValue() + doc["24"]);
					this["166"] += doc["26"];
					zq28 += doc["28"];
				}
				else
				{
					PageField pf = GetField("86");
					pf.SetAddedValue(pf.GetAddedValue() + doc["9"]);
					zgKosztyMalz += doc["27"];
					this["94"] += doc["12"];
					pf = GetField("105");
					pf.SetAddedValue(pf.GetAddedValue() + doc["15"]);
					pf = GetField("110");
					pf.SetAddedValue(pf.GetAddedValue() + doc["18"]);
					pf = GetField("115");
					pf.SetAddedValue(pf.GetAddedValue() + doc["21"]);
					pf = GetField("120");
					pf.SetAddedValue(pf.GetAddedValue() + doc["24"]);
					this["167"] += doc["26"];
					zq28Malz += doc["28"];
				}
			}
			double ulgaPodatnik = 0;
			// The relief is the share of tax 169 given by this side's ZG amount over total 84. For
			// example, 169 = 2000, zgKoszty = 500 and 84 = 10000 give 100. The > 0 test keeps the
			// division away from zero and negative totals, and the relief then stays 0.
			if (this["84"] > 0 && this["84"] != 0)
				ulgaPodatnik = this["169"] * zgKoszty / this["84"];
			double ulgaMalzonek = 0;
			if (this["127"] > 0 && this["127"] != 0)
				ulgaMalzonek = this["169"] * zgKosztyMalz / this["127"];
			// Each relief is capped by the sum of the children's field 28, so with the 100 above
			// and zq28 = 80, field 171 becomes 80. Fields 84, 127 and 169 are computed by
			// Validate, so these reliefs use the totals from the last Validate pass.
			this["171"] = Math.Min(ulgaPodatnik, zq28);
			this["172"] = Math.Min(ulgaMalzonek, zq28Malz);
		}

		/// <summary>
		/// Recomputes the form from its inputs on each call, with pf as the field that changed or
		/// null. Order matters throughout: checkbox rules come first, then row differences, column
		/// totals, capped deductions, tax and the payment amounts, each step reading values set by
		/// the ones before. base.Validate runs last, after every derived field is in place.
		/// </summary>
		public override void Validate(PageField pf)
		{
			Document doc = this;
			
			bool bField6_1 = (bool)GetField("6.1").Value;
			bool bField6_2 = (bool)GetField("6.2").Value;
			CheckBoxesOnlyOne(pf, "6.1", "6.2", "6.3", "6.4");
			CheckBoxesOnlyOne(pf, "10.1", "10.2");
			// Field 8 is cleared unless 6.2 or 6.3 is ticked, so it cannot stay set together with
			// 6.1 or 6.4.
			if ((bool)GetField("6.2").Value == false && (bool)GetField("6.3").Value == false)
				GetField("8").SetValue(false);

			// Reapplies the editable or read-only state of the Malzonek-side fields on every pass,
			// before the 56/99/41/42 rules below, which then override those attributes where they
			// apply.
			EnableMalzonek();

			if (pf != null)
			{
				// Makes 39 and 40 exclusive without blocking unticking. The new value is saved,
				// both boxes are cleared if it is true, and then the changed box gets its value
				// back. For example, with 40 ticked, ticking 39 leaves 39 on and 40 off, while
				// unticking either box leaves the other unchanged.
				if (pf.Name == "39" || pf.Name == "40")
				{
					object oNewValue = pf.Value;
					if ((bool)oNewValue == true)
					{
						GetField("39").SetValue(false);
						GetField("40").SetValue(false);
					}
					pf.SetValue(oNewValue);
				}
				// Same exclusion for the pair 39a and 40a.
				if (pf.Name == "39a" || pf.Name == "40a")
				{
					object oNewValue = pf.Value;
					if ((bool)oNewValue == true)
					{
						GetField("39a").SetValue(false);
						GetField("40a").SetValue(false);
					}
					pf.SetValue(oNewValue);
				}

			}
			// Field 56 is editable only while 39 is ticked. When 39 is unticked, 56 is also
			// zeroed, so an old amount cannot enter total 84 below.
			if ((bool)GetField("39").Value == false)
			{
				GetField("56").Attribute = Field.FieldAttribute.ReadOnly;
				doc["56"] = 0;
			}
			else
				GetField("56").Attribute = Field.FieldAttribute.Normal;
			// Field 99 needs no branch back to Normal here, because EnableMalzonek, run above, has
			// already applied the side's attribute to the 86–129 range on this pass.
			if ((bool)GetField("39a").Value == false)
			{
				GetField("99").Attribute = Field.FieldAttribute.ReadOnly;
				doc["99"] = 0;
			}
			// Year fields 41 and 42 are editable only while 40 or 40a is ticked, which is exactly
			// when DisplayWarningMessages requires them.
			if ((bool)GetField("40").Value == false)
				GetField("41").Attribute = Field.FieldAttribute.ReadOnly;
			else
				GetField("41").Attribute = Field.FieldAttribute.Normal;
			if ((bool)GetField("40a").Value == false)
				GetField("42").Attribute = Field.FieldAttribute.ReadOnly;
			else
				GetField("42").Attribute = Field.FieldAttribute.Normal;

			// Each table row gets both differences, first column minus second in one field and the
			// reverse in the next, with no clamping. For example, 43 = 10000 and 44 = 3000 give 45
			// = 7000 and 46 = -7000. Fields 49 and 92 copy 48 and 91 because those rows have no
			// second-column field.
			doc["45"] = doc["43"] - doc["44"];
			doc["49"] = doc["48"];
			doc["53"] = doc["51"] - doc["52"];
			// Field 56 is shown only while 39 is ticked, matching its read-only and zeroing rule
			// above.
			GetField("56").Visible = (bool)GetField("39").Value;
			doc["59"] = doc["57"] - doc["58"];
			doc["64"] = doc["62"] - doc["63"];
			doc["69"] = doc["67"] - doc["68"];
			doc["74"] = doc["72"] - doc["73"];
			doc["79"] = doc["77"] - doc["78"];
			doc["84"] = doc["82"] - doc["83"];
			doc["46"] = doc["44"] - doc["43"];
			doc["54"] = doc["52"] - doc["51"];
			doc["60"] = doc["58"] - doc["57"];
			doc["65"] = doc["63"] - doc["62"];
			doc["70"] = doc["68"] - doc["67"];
			doc["75"] = doc["73"] - doc["72"];
			doc["80"] = doc["78"] - doc["77"];
			// Totals of the first table: 82 sums the first-column fields, 83 the second, 84 the
			// third (56 included) and 85 the fifth. They are read through GetField(...).Value as
			// doubles and must follow the row differences that 84 adds up.
			GetField("82").SetValue((double)GetField("43").Value + (double)GetField("48").Value + (double)GetField("51").Value + (double)GetField("57").Value + (double)GetField("62").Value + (double)GetField("67").Value + (double)GetField("72").Value + (double)GetField("77").Value);
			GetField("83").SetValue((double)GetField("44").Value + (double)GetField("52").Value + (double)GetField("58").Value + (double)GetField("63").Value + (double)GetField("68").Value + (double)GetField("73").Value + (double)GetField("78").Value);
			GetField("84").SetValue((double)GetField("45").Value + (double)GetField("49").Value + (double)GetField("53").Value + (double)GetField("56").Value + (double)GetField("59").Value + (double)GetField("64").Value + (double)GetField("69").Value + (double)GetField("74").Value + (double)GetField("79").Value);
			GetField("85").SetValue((double)GetField("47").Value + (double)GetField("50").Value + (double)GetField("55").Value + (double)GetField("61").Value + (double)GetField("66").Value + (double)GetField("71").Value + (double)GetField("76").Value + (double)GetField("81").Value);
			// The same row differences for the second table, fields 86 to 124, followed by its
			// totals 125–128, built from the same column positions as 82–85.
			doc["88"] = doc["86"] - doc["87"];
			doc["92"] = doc["91"];
			doc["96"] = doc["94"] - doc["95"];
			GetField("99").Visible = (bool)GetField("39a").Value;
			doc["102"] = doc["100"] - doc["101"];
			doc["107"] = doc["105"] - doc["106"];
			doc["112"] = doc["110"] - doc["111"];
			doc["117"] = doc["115"] - doc["116"];
			doc["122"] = doc["120"] - doc["121"];
			doc["127"] = doc["125"] - doc["126"];
			doc["89"] = doc["87"] - doc["86"];
			doc["97"] = doc["95"] - doc["94"];
			doc["103"] = doc["101"] - doc["100"];
			doc["108"] = doc["106"] - doc["105"];
			doc["113"] = doc["111"] - doc["110"];
			doc["118"] = doc["116"] - doc["115"];
			doc["123"] = doc["121"] - doc["120"];
			doc["125"] = doc["86"] + doc["91"] + doc["94"] + doc["100"] + doc["105"] + doc["110"] + doc["115"] + doc["120"];
			doc["126"] = doc["87"] + doc["95"] + doc["101"] + doc["106"] + doc["111"] + doc["116"] + doc["121"];
			doc["127"] = doc["88"] + doc["92"] + doc["96"] + doc["99"] + doc["102"] + doc["107"] + doc["112"] + doc["117"] + doc["122"];
			doc["128"] = doc["90"] + doc["93"] + doc["98"] + doc["104"] + doc["109"] + doc["114"] + doc["119"] + doc["124"];
			// Deduction 137 may not exceed 84 + 129 - 133 - 135; a larger entry is cut to that
			// value and an Info message is attached. For example, 84 = 50000, 129 = 0, 133 = 4000
			// and 135 = 1000 cap 137 at 45000. Field 138 gets the same kind of cap from 127, 130,
			// 134 and 136.
			if (doc["137"] > doc["84"] + doc["129"] - doc["133"] - doc["135"])
			{
				UpdateErrorMessage(WarningType.Info, "137", "Ograniczono kwotę.");
				doc["137"] = doc["84"] + doc["129"] - doc["133"] - doc["135"];
			}
			if (doc["138"] > doc["127"] + doc["130"] - doc["134"] - doc["136"])
			{
				UpdateErrorMessage(WarningType.Info, "138", "Ograniczono kwotę.");
				doc["138"] = doc["127"] + doc["130"] - doc["134"] - doc["136"];
			}
			// 139 and 140 are capped by the already-capped 137 and 138, so these checks must come
			// after the ones above.
			if (doc["139"] > doc["137"])
			{
				UpdateErrorMessage(WarningType.Info, "139", "Ograniczono kwotę.");
				doc["139"] = doc["137"];
			}
			if (doc["140"] > doc["138"])
			{
				UpdateErrorMessage(WarningType.Info, "140", "Ograniczono kwotę.");
				doc["140"] = doc["138"];
			}
			// 141 and 142 are what remains per side after those deductions, and 143 and 144 are
			// then capped by them.
			doc["141"] = doc["84"] + doc["129"] - doc["133"] - doc["135"] - doc["137"];
			doc["142"] = doc["127"] + doc["130"] - doc["134"] - doc["136"] - doc["138"];
			if (doc["143"] > doc["141"])
			{
				UpdateErrorMessage(WarningType.Info, "143", "Ograniczono kwotę.");
				doc["143"] = doc["141"];
			}
			if (doc["144"] > doc["142"])
			{
				UpdateErrorMessage(WarningType.Info, "144", "Ograniczono kwotę.");
				doc["144"] = doc["142"];
			}
			// When 148 exceeds what is left of both sides after 143–147, only that remainder goes
			// into 149 and the excess shows in 150. Otherwise 149 takes all of 148 and 150 ends at
			// 0. For example, a remainder of 5000 and 148 = 6000 give 149 = 5000 and 150 = 1000.
			// The Info message is attached to 149, the field that is changed.
			if (doc["148"] > doc["141"] + doc["142"] - doc["143"] - doc["144"] - doc["145"] - doc["146"] - doc["147"])
			{
				UpdateErrorMessage(WarningType.Info, "149", "Ograniczono kwotę.");
				doc["149"] = doc["141"] + doc["142"] - doc["143"] - doc["144"] - doc["145"] - doc["146"] - doc["147"];
			}
			else
				doc["149"] = doc["148"];
			doc["150"] = doc["148"] - doc["149"];
			// 165 combines both sides' remainders, less 143–147, 149, 151 and 152, plus 155 and
			// 156.
			doc["165"] = doc["141"] + doc["142"] - doc["143"] - doc["144"] - doc["145"] - doc["146"] - doc["147"] - doc["149"] - doc["151"] - doc["152"] + doc["155"] + doc["156"];
			// With 6.1 ticked the whole of 165 is the base for the tax step. Otherwise 168 is half
			// of it, and the tax on that half is doubled into 169 below.
			if ((bool)GetField("6.1").Value)
				doc["168"] = doc["165"];
			else
				doc["168"] = doc["165"] / 2;
			double podatek = 0;
			// When either side has ZG base, the tax is not CalcTax(168) directly. Instead an
			// average rate, CalcTax of the combined base divided by that base and rounded to 4
			// decimals, is applied to 168. For example, under 6.1 with 165 = 40000 and 166 =
			// 10000, if CalcTax(50000) returned 9000 the rate would be 0.18 and the tax 40000 ×
			// 0.18 = 7200. In the other branch, (165 + 166 + 167) is halved before CalcTax.
			if (doc["166"] > 0 || doc["167"] > 0)	// jesli zaklad podatnika lub malzonka zawiera podstawe ZG (kol. 26 lub 27)
			{
				double zyskCalkowity = 0;
				if ((bool)GetField("6.1").Value)	// jesli zloz. wsp.
				{
					// calkowity podatek
					zyskCalkowity = CalcTax(doc["165"] + doc["166"]);
					// wspolczynnik
					zyskCalkowity = zyskCalkowity / (doc["165"] + doc["166"]);
					zyskCalkowity = Math.Round(zyskCalkowity, 4);
				}
				else	// jesli zloz. indyw.
				{
					// calkowity podatek
					zyskCalkowity = CalcTax((doc["165"] + doc["166"] + doc["167"]) / 2);
					// wspolczynnik
					zyskCalkowity = zyskCalkowity / ((doc["165"] + doc["166"] + doc["167"]) / 2);
					zyskCalkowity = Math.Round(zyskCalkowity, 4);
				}
				podatek = doc["168"] * zyskCalkowity;
			}
			else
				podatek = CalcTax(doc["168"]);
			// Under the halved split the tax on one half is doubled back, so 169 covers the full
			// amount.
			if ((bool)GetField("6.1").Value)
				doc["169"] = podatek;
			else
				doc["169"] = podatek * 2;
			// 173 adds 170 to the tax and subtracts the ZG reliefs 171 and 172 that
			// UpdateFromChilds computed.
			doc["173"] = doc["169"] + doc["170"] - doc["171"] - doc["172"];
			// 174 and 175 together may not exceed 173. If 174 alone does, 174 becomes 173 and 175
			// drops to 0; otherwise only 175 is cut. For example, 173 = 1000, 174 = 700 and 175 =
			// 500 leave 175 = 300.
			if (doc["174"] + doc["175"] > doc["173"])
			{
				if (doc["174"] > doc["173"])
				{
					doc["174"] = doc["173"];
					doc["175"] = 0;
                    UpdateErrorMessage(WarningType.Info, "174", "Ograniczono kwotę.");
                    UpdateErrorMessage(WarningType.Info, "175", "Ograniczono kwotę.");
                }
				else
				{
					doc["175"] = doc["173"] - doc["174"];
                    UpdateErrorMessage(WarningType.Info, "175", "Ograniczono kwotę.");
                }
			}
			// 176 and 177 are capped by the 174 and 175 values just settled.
			if (doc["176"] > doc["174"])
			{
				UpdateErrorMessage(WarningType.Info, "176", "Ograniczono kwotę.");
				doc["176"] = doc["174"];
			}
			if (doc["177"] > doc["175"])
			{
				UpdateErrorMessage(WarningType.Info, "177", "Ograniczono kwotę.");
				doc["177"] = doc["175"];
			}
			// An overrun of 178 + 179 only raises warnings on both fields; unlike the caps above,
			// neither amount is changed.
			if (doc["178"] + doc["179"] > doc["173"] - doc["174"] - doc["175"])
			{
				UpdateErrorMessage(WarningType.Warning, "178", "Suma kwot 178 i 179 przekracza kwotę 173 - 174 - 175.");
				UpdateErrorMessage(WarningType.Warning, "179", "Suma kwot 178 i 179 przekracza kwotę 173 - 174 - 175.");
			}
			// 181 takes 180 up to what remains of 173 after 174, 175, 178 and 179; the excess of
			// 180 lands in 182, and 183 is what remains after 181. For example, a remainder of 800
			// and 180 = 1000 give 181 = 800, 182 = 200 and 183 = 0.
			if (doc["180"] > doc["173"] - doc["174"] - doc["175"] - doc["178"] - doc["179"])
				doc["181"] = doc["173"] - doc["174"] - doc["175"] - doc["178"] - doc["179"];
			else
				doc["181"] = doc["180"];
			doc["182"] = doc["180"] - doc["181"];
			doc["183"] = doc["173"] - doc["174"] - doc["175"] - doc["178"] - doc["179"] - doc["181"];
			doc["184"] = doc["183"];
			// 185 sums fields 85, 128, 131 and 132, and 186 and 187 hold 184 − 185 and its
			// negative.
			doc["185"] = doc["85"] + doc["128"] + doc["131"] + doc["132"];
			doc["186"] = doc["184"] - doc["185"];
			doc["187"] = doc["185"] - doc["184"];
			// 195 and 196 are capped by 193 and 194; 199/200 and 201/202 are then the per-side
			// differences in both directions.
			if (doc["195"] > doc["193"])
			{
				UpdateErrorMessage(WarningType.Info, "195", "Ograniczono kwotę.");
				doc["195"] = doc["193"];
			}
			if (doc["196"] > doc["194"])
			{
				UpdateErrorMessage(WarningType.Info, "196", "Ograniczono kwotę.");
				doc["196"] = doc["194"];
			}
			doc["199"] = doc["193"] - doc["195"] - doc["197"];
			doc["200"] = doc["194"] - doc["196"] - doc["198"];
			doc["201"] = doc["195"] + doc["197"] - doc["193"];
			doc["202"] = doc["196"] + doc["198"] - doc["194"];
			// 203 and 204 are exact negatives of each other, and GetTax returns 203 as text.
			doc["203"] = doc["184"] + doc["189"] + doc["190"] + doc["191"] + doc["192"] + doc["199"] + doc["200"] - doc["188"] - doc["201"] - doc["202"];
			doc["204"] = doc["188"] + doc["201"] + doc["202"] - doc["184"] - doc["189"] - doc["190"] - doc["191"] - doc["192"] - doc["199"] - doc["200"];
			// 302 is set by SetOPPValue from 184 and is read-only on the form. While it is
			// positive, the selection field 301 placed beside it must not be empty.
			doc["302"] = SetOPPValue(doc["184"]);
            if (doc["302"] > 0 && string.IsNullOrEmpty(GetField("301").Value.ToString()))
				UpdateErrorMessage(WarningType.Error, "301", "Wpisz numer KRS");
			// The eight read-only number fields 306–313 created at the end of DocumentNew each get
			// the SetFieldChildCount value for one attached document type.
			SetFieldChildCount(DocType.PIT_B_Document, "306");
			SetFieldChildCount(DocType.PIT_D_Document, "307");
			SetFieldChildCount(DocType.PIT_2K_Document, "308");
			SetFieldChildCount(DocType.PIT_M_Document, "309");
			SetFieldChildCount(DocType.PIT_O_Document, "310");
			SetFieldChildCount(DocType.PIT_ZG_Document, "311");
			SetFieldChildCount(DocType.PIT_Z_Document, "312");
			SetFieldChildCount(DocType.PIT_SSER_Document, "313");
			CheckBoxesOneOrNothing(pf, "317.1", "317.2");
			CheckBoxesOneOrNothing(pf, "318.1", "318.2", "318.3");
			// After CheckBoxesOneOrNothing runs on both groups, all 318 boxes are cleared when no
			// 317 box is ticked, and only 318.1 may stay when 317.1 is ticked.
			if ((bool)GetField("317.2").Value == false && (bool)GetField("317.1").Value == false)
			{
				GetField("318.1").SetValue(false);
				GetField("318.2").SetValue(false);
				GetField("318.3").SetValue(false);
			}
			else if ((bool)GetField("317.1").Value)
			{
				GetField("318.2").SetValue(false);
				GetField("318.3").SetValue(false);
			}
			// Called last so that the base logic sees the values computed above.
			base.Validate(pf);
		}

		/// <summary>
		/// Sets the Malzonek-side fields to ReadOnly when m_bPodatnik is true and to Normal
		/// otherwise. The fixed ReadOnly list is applied after the 86–129 range, because the range
		/// call would otherwise make those computed fields editable again whenever attr is Normal.
		/// </summary>
		void EnableMalzonek()
		{
			Field.FieldAttribute attr;
			if (m_bPodatnik)
				attr = Field.FieldAttribute.ReadOnly;
			else
				attr = Field.FieldAttribute.Normal;
			// 24–37 starts at the Malzonek data block that DocumentNew places from name 24.
			SetFieldAttribute(24, 37, attr);
			// These listed fields follow attr too, among them field 2 (tagged Malzonek.Nip), the
			// a-suffixed boxes 37a–40a and second-side amounts on pages three and four.
			SetFieldAttribute(new[]{
				"2",
				"37a",
				"38a",
				"39a",
				"40a",
				"130",
				"132",
				"134",
				"136",
				"138",
				"140",
				"142",
				"144",
				"147",
				"152",
				"154",
				"156",
				"158",
				"160",
				"162",
				"164",
				"167",
				"172",
				"175",
				"177",
				"179",
				"185",
				"190",
				"192",
				"194",
				"196",
				"198",
				"200",
				"202"},
				attr);
			SetFieldAttribute(86, 129, attr);
			// These computed fields of the second table and summary stay read-only whatever attr
			// is.
			SetFieldAttribute(new[]{
				"88",
				"89",
				"92",
				"94",
				"95",
				"96",
				"97",
				"102",
				"103",
				"107",
				"108",
				"112",
				"113",
				"117",
				"118",
				"122",
				"123",
				"125",
				"126",
				"127",
				"128",
				"130",
				"132",
				"200",
				"202"},
				Field.FieldAttribute.ReadOnly);
			// The same attr is applied to these four ranges on the last two pages.
			SetFieldAttribute(217, 229, attr);
			SetFieldAttribute(241, 253, attr);
			SetFieldAttribute(265, 277, attr);
			SetFieldAttribute(289, 301, attr);
		}

		protected override void SetNipTag()
		{
		}
        /// <summary>
        /// Builds the six pages. Each Page gets fields at pixel rectangles over its page image and
        /// is added to m_pages in order, with x as the page index. Numeric field names come from
        /// the running counter name, so adding or removing one field shifts every later name away
        /// from the numbers the calculations use. After the pages it sets read-only attributes,
        /// registers the sumator fields and the button on field 9.
        /// </summary>
        public override void DocumentNew()
		{
			int x = 0;
			float x1 = 715;
			float x2 = 911;
			float x3, x4, x5, x6, x7, x8;
			float height = 26;
			float width = 180;
			// Width of a field spanning both amount columns: 911 + 180 − 715 = 376.
			float wideWidth = x2 + width - x1;
			float rowHeight = 46.6f;
			float cellHeight = 40;
			// name is the next numeric field name and cell the index into visible; both are passed
			// by ref to AddTable and advance there.
			int name = 43;
			int cell = 0;
			float image_width = 534;
			PageField pf;
			// Visibility codes for AddTable, read five per row over ten rows: 0 leaves the cell
			// without a field or name, 1 places the field on its row and 2 places it one row
			// lower. The 50 entries hold 43 non-zero codes, so one AddTable call names 43 fields.
			int[] visible = { 1, 1, 1, 1, 1, 1, 0, 1, 0, 1, 2, 2, 1, 2, 2, 0, 0, 1, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1 };

			Page p = new Page(this, x++);
			pf = p.AddNipPeselField("1", new Rectangle(189, 93, 323, 26)); pf.Tag = "Podatnik.Nip";
			pf = p.AddNipPeselField("2", new Rectangle(189, 139, 323, 26)); pf.Tag = "Malzonek.Nip";
			
			pf = p.AddYearField("5", new Rectangle(565, 326, 112, 26)); pf.Tag = "Tax.Year";

			pf = p.AddCheckedField("6.1",new Rectangle(115, 560, 15, 15));
			pf = p.AddCheckedField("6.2",new Rectangle(283, 560, 15, 15));
			pf = p.AddCheckedField("6.3",new Rectangle(586, 560, 15, 15));
			pf = p.AddCheckedField("6.4",new Rectangle(872, 560, 15, 15));
			pf = p.AddCheckedField("7",new Rectangle(115, 612, 15, 15));
			pf = p.AddCheckedField("8",new Rectangle(115, 638, 15, 15));
			pf = p.AddUSTextField("9",new Rectangle(103, 775, 990, 26));
			pf = p.AddCheckedField("10.1",new Rectangle(427, 823, 15, 15));
			// 10.1 starts ticked and 10.2 unticked, so IsKorekta is false for a new document.
			pf.SetValue(true);
			pf = p.AddCheckedField("10.2",new Rectangle(614, 823, 15, 15));
			// AddPodatnikData fills the two personal-data blocks starting at names 11 and 24.
			// GetPodatnikLongName and GetPodatnikShortName pass 11, and GetPodatnikPesel reads 14
			// from the first block.
			AddPodatnikData(p, "Podatnik", 11, 106, 958, rowHeight);
			AddPodatnikData(p, "Malzonek", 24, 106, 1190, rowHeight);
			p.ImageName = "Png\\pit-36_1.png";
			m_pages.Add(p);
			
			p = new Page(this, x++);
			pf = p.AddCheckedField("37",new Rectangle(124, 149, 15, 15));
			pf = p.AddCheckedField("37a",new Rectangle(215, 149, 15, 15));
			pf = p.AddCheckedField("38",new Rectangle(124, 179, 15, 15));
			pf = p.AddCheckedField("38a",new Rectangle(215, 179, 15, 15));
			pf = p.AddCheckedField("39",new Rectangle(124, 208, 15, 15));
			pf = p.AddCheckedField("39a",new Rectangle(215, 207, 15, 15));
			pf = p.AddCheckedField("40",new Rectangle(124, 234, 15, 15));
			pf = p.AddCheckedField("40a",new Rectangle(215, 234, 15, 15));
			pf = p.AddYearField("41", new Rectangle(283, 300, 120, 26));
			pf = p.AddYearField("42", new Rectangle(811, 300, 120, 26));
			// The first table starts at y = 534 (held in image_width) with name 43 and fills
			// 43–85.
			AddTable(p, ref name, ref cell, image_width, rowHeight, visible);
			// name already holds 86 after the first call. cell must go back to 0 because the first
			// call consumed all 50 codes; the second table repeats the layout from y = 1090 and
			// yields 86–128.
			name = 86;
			cell = 0;
			image_width = 1090;
			AddTable(p, ref name, ref cell, image_width, rowHeight, visible);
			p.ImageName = "Png\\pit-36_2.png";
			m_pages.Add(p);
			
			// The remaining pages place fields one by one. image_width holds the current y
			// coordinate, moved by rowHeight per line or reset to an absolute y for a new section,
			// and x1 and x2 are the two amount columns. Page three continues from 129 and ends at
			// 168.
			p = new Page(this, x++);
			name = 129;
			image_width = 140;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 325;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			// A named text field outside the numeric sequence, so it does not advance name;
			// DisplayWarningMessages checks it by this name.
			pf = p.AddTextField("Straty z lat ubiegłych", new RectangleF(103,371,600,26));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 603;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			// wideWidth is used for lines that carry a single amount across both columns.
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += 2 * rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 1067;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 1253;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 1296.3f;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 1389;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth - 10, height));
			p.ImageName = "Png\\pit-36_3.png";
			m_pages.Add(p);

			// Page four moves the columns to 711 and 904 with width 176, so wideWidth becomes 904
			// + 176 − 711 = 369. This page holds 169–204.
			p = new Page(this, x++);
			x1 = 711;
			x2 = 904;
			image_width = 139;
			width = 176;
			wideWidth = x2 + width - x1;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width = 371;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			image_width = 697;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			image_width = 974.4f;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, wideWidth, height));
			image_width += rowHeight;
			width = 170;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width = 1292.4f;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += 2 * rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight + 4;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			p.ImageName = "Png\\pit-36_4.png";
			m_pages.Add(p);

			// Pages five and six lay out six-column rows, with cellHeight used as the column
			// pitch. With x1 = 271 the columns start at 271, 410.5, 550, 689.5, 829 and 968.5.
			// Page five holds 205–264.
			p = new Page(this, x++);
			image_width = 260;
			cellHeight = 139.5f;
			rowHeight = 94;
			x1 = 271;
			x2 = x1 + cellHeight;
			x3 = x2 + cellHeight;
			x4 = x3 + cellHeight;
			x5 = x4 + cellHeight;
			x6 = x5 + cellHeight;
			width = 118;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width = 491;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width = 771;
			width = 108;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width = 997;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			// The last two rows of page five start at 255 with an extra 13 units before the sixth
			// column, and the fifth column is drawn slightly wider than the others.
			x1 = 255;
			x2 = x1 + cellHeight;
			x3 = x2 + cellHeight;
			x4 = x3 + cellHeight;
			x5 = x4 + cellHeight;
			x6 = x5 + cellHeight + 13;
			width = 110;
			image_width = 1281;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 119;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 110;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 121;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 110;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			p.ImageName = "Png\\pit-36_5.png";
			m_pages.Add(p);

			// Page six continues the rows from 265 to 300 before its single fields.
			p = new Page(this, x++);
			image_width = 163;
			cellHeight = 139.5f;
			rowHeight = 70;
			x1 = 250;
			x2 = x1 + cellHeight;
			x3 = x2 + cellHeight;
			x4 = x3 + cellHeight;
			x5 = x4 + cellHeight;
			x6 = x5 + cellHeight + 13;
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width = 348;
			rowHeight = 70;
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width = 533;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));

			image_width += rowHeight;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x1, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x2, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x3, image_width, width, height));
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x4, image_width, width, height));
			width = 122;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x5, image_width, width, height));
			width = 112;
			pf = p.AddShortCurrencyField(string.Format("{0}", name++), new System.Drawing.RectangleF(x6, image_width, width, height));
			image_width = 730;
			x1 = 100;
			// Field 301 is the selection list filled from OppSettings; Validate requires it while
			// 302 is positive.
			pf = p.AddComboOppField(string.Format("{0}", name++), new RectangleF(x1, image_width, 370, 26), OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
			AddWybierz(pf);
			// Field 302 is read-only because Validate sets it through SetOPPValue.
			pf = p.AddCurrencyField(string.Format("{0}", name++), new RectangleF(902, image_width, 170, 26));
			pf.Attribute = Field.FieldAttribute.ReadOnly;
			image_width = 855;
			pf = p.AddOppField(string.Format("{0}", name++), new RectangleF(x1, image_width, 830, 26), OppSettings.GetOppTargetDetailAttributeOpp(), OppSettings.GetOppTargetDetail(), "", "");
			pf = p.AddCheckedField(string.Format("{0}", name++), new Rectangle(1010, 864, 15, 15));
			image_width = 900;
			pf = p.AddTextField(string.Format("{0}", name++), new RectangleF(x1, image_width, 980, 26));
			cellHeight = 125;
			x2 = x1 + cellHeight;
			x3 = x2 + cellHeight;
			x4 = x3 + cellHeight;
			x5 = x4 + cellHeight;
			x6 = x5 + cellHeight;
			x7 = x6 + cellHeight;
			x8 = x7 + cellHeight;
			width = 112;
			image_width = 1021;
			// 306–313 are the number fields that Validate fills through SetFieldChildCount and
			// that are made read-only below.
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x1, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x2, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x3, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x4, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x5, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x6, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x7, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x8, image_width, width, height));
			x1 = 100;
			x2 = 420;
			x3 = 855;
			width = 80;
			image_width = 1114;
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x1, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x2, image_width, width, height));
			pf = p.AddNumberField(string.Format("{0}", name++), new RectangleF(x3, image_width, width, height));
			// The check boxes and field 319 use explicit names outside the counter.
			pf = p.AddCheckedField("317.1",new Rectangle(141, 1166, 15, 15));
			pf = p.AddCheckedField("317.2",new Rectangle(286, 1166, 15, 15));
			pf = p.AddCheckedField("318.1",new Rectangle(555, 1166, 15, 15));
			pf = p.AddCheckedField("318.2",new Rectangle(757, 1166, 15, 15));
			pf = p.AddCheckedField("318.3",new Rectangle(938, 1166, 15, 15));
			image_width = 1210;
			pf = p.AddTextField(string.Format("{0}", "319"), new RectangleF(x1, image_width, 980, 68));
			p.ImageName = "Png\\pit-36_6.png";
			m_pages.Add(p);

			// Fields computed by UpdateFromChilds or Validate are made read-only here, and
			// EnableMalzonek adjusts attributes again on every Validate.
			SetFieldAttribute(51, 55, Field.FieldAttribute.ReadOnly);
			SetFieldAttribute(94, 98, Field.FieldAttribute.ReadOnly);
			SetReadOnlyFieldAttribute("56", "82", "83", "84", "85",
										"97", "98", "99", "100",
										"112", "113", "115",
										"125", "126", "127", "128", "129", "130", "131", "132",
										"141", "142", "143", "144", "145", "148", "149", "150",
										"165", "166", "167", "168", "169", "171", "172", "173",
										"178", "179", "180", "181", "182", "183", "184", "185", "186", "187",
										"199", "200", "201", "202", "203", "204");
			SetFieldAttribute(306, 313, Field.FieldAttribute.ReadOnly);

			PreventChangePodatnikOrder();
			
			// Entry fields that AddingSumator gives calculator buttons. Among them, 44 and 87 are
			// the two that ButtonSumatorClick routes to KosztyUzyskaniaDialog.
			List<string> firstIndex = new List<string>{"43","44","47","48","50","57","58","61","62","63","66","67","68","71","72","73","76","77","78","81",
				"135","137","139","170","174","176","188"};

			List<string> secondIndex = new List<string>{"86","87","90","91","93","100","101","104","105","106","109","110","111","114","115","116","119","120","121","124",
				"136","138","140","175","177"};
			
			AddingSumator(firstIndex, secondIndex);
			// The button is tied to field 9, the field that GetUSName and GetUSAccount read.
			AddUrzedySkarboweButton("9");
		}

		private void AddWybierz(PageField f)
		{
		}

		private void buttonWybierz_Click(object sender, EventArgs e)
		{
			WaitCursor.Show();
			Pity.Dialogs.OppDialog dlg = new Pity.Dialogs.OppDialog();
			dlg.ReadOppList();
			dlg.Document = this;
			dlg.UpdateFieldName = (sender as System.Windows.Forms.Button).Name;
			dlg.ShowDialog();
		}
		
		/// <summary>
		/// Uses the clicked button's Name as the field name: 44 and 87 open KosztyUzyskaniaDialog
		/// and any other name opens KalkulatorDialog. Both dialogs load from m_datasetkalkulator
		/// and write back into it only when closed with OK, and WriteDataset persists the dataset
		/// with the document.
		/// </summary>
		protected override void ButtonSumatorClick(object sender)
		{
			FieldName = (sender as Button).Name;
			if (FieldName == "44" || FieldName == "87")
			{
				Pity.Dialogs.KosztyUzyskaniaDialog dlg = new Pity.Dialogs.KosztyUzyskaniaDialog();				
				dlg.FieldName = FieldName;
				dlg.ReadDataset(m_datasetkalkulator);
				dlg.Document = this;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dlg.WriteDataset(m_datasetkalkulator);
				}
			}
			else
			{
				Pity.Dialogs.KalkulatorDialog dlg = new Pity.Dialogs.KalkulatorDialog();
				dlg.FieldName = FieldName;
				dlg.ReadDataset(m_datasetkalkulator);
				dlg.Document = this;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					dlg.WriteDataset(m_datasetkalkulator);
				}
			}
		}
		
		/// <summary>
		/// Adds ten rows of up to five amount fields at the fixed x positions 334, 487, 640, 793
		/// and 947, each 142 wide and 26 high. Each cell consumes one bVisible entry through cell,
		/// and only a non-zero entry takes the next name from kName, so hidden cells leave no gaps
		/// in the numbering. The third and fourth cells are read-only and the fifth uses the short
		/// currency variant. bVisible must hold at least cell + 50 entries.
		/// </summary>
		private static void AddTable(Page p, ref int kName, ref int cell, float y, float cy, int[] bVisible)
		{
			string s;
			float z;
			float x1, x2, x3, x4;
			PageField pf;
			for (int i = 0; i < 10; ++i)
			{
				s = "";
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					// Row i's top is y + cy·i, moved one row lower for a code of 2. For example, y
					// = 534, cy = 46.6, i = 2 and code 2 give 534 + 93.2 + 46.6 = 673.8, which the
					// cast truncates to 673.
					z = y + cy * i + (cy * (bVisible[cell-1]-1));

					pf = p.AddCurrencyField(s, new Rectangle(334, (int)z, 142, 26));
				}
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					x1 = y + cy * i + (cy * (bVisible[cell-1]-1));
					pf = p.AddCurrencyField(s, new Rectangle(487, (int)x1, 142, 26));
				}
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					x2 = y + cy * i + (cy * (bVisible[cell-1]-1));
					pf = p.AddCurrencyField(s, new Rectangle(640, (int)x2, 142, 26));
					pf.Attribute = Field.FieldAttribute.ReadOnly;
				}
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					x3 = y + cy * i + (cy * (bVisible[cell-1]-1));
					pf = p.AddCurrencyField(s, new Rectangle(793, (int)x3, 142, 26));
					pf.Attribute = Field.FieldAttribute.ReadOnly;
				}
				if (bVisible[cell++] > 0)
				{
					s = string.Format("{0}", kName++);
					x4 = y + cy * i + (cy * (bVisible[cell-1]-1));
					pf = p.AddShortCurrencyField(s, new Rectangle(947, (int)x4, 142, 26));
				}
			}
		}

		public override string GetUSAccount()
		{
			// The cast matches DocumentNew, which creates field 9 with AddUSTextField.
			PageUSTextField usField = (PageUSTextField)GetField("9");
			return usField.GetAccountNumber();
		}
		public override string GetUSName()
		{
			return GetField("9").Value.ToString();
		}
		public override string GetTax()
		{
			// Returns field 203 as text, the last value in Validate's chain of amounts.
			return GetField("203").Value.ToString();
		}
		public override string GetPodatnikNip()
		{
			// Field 1 carries the Podatnik.Nip tag and field 5 the Tax.Year tag, both set in
			// DocumentNew.
			return GetField("1").Value.ToString();
		}
		public override string GetPodatnikYear()
		{
			return GetField("5").Value.ToString();
		}
		public override string GetPodatnikLongName()
		{
			return GetPodatnikLongName(11);
		}
		public override string GetPodatnikShortName()
		{
			return GetPodatnikShortName(11);
		}
		public override string GetPodatnikPesel()
		{
			return GetField("14").Value.ToString();
		}
		public override bool IsKorekta()
		{
			// IsKorekta is true exactly when 10.2 is ticked; DocumentNew ticks 10.1 instead by
			// default.
			return (bool)GetField("10.2").Value;
		}
	}
}
