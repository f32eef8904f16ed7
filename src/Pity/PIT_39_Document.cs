/*
 * Defines the two-page PIT-39 form document. DocumentNew lays out numbered fields over the page
 * images, and Validate recomputes the derived amounts from them. UpdateFromChilds folds in totals
 * from attached PIT_ZG child documents, including field 28, which Validate then uses. A calculator
 * DataSet is edited through KalkulatorDialog and saved as a DataSetSumator XML element ahead of
 * the base document data, so the write and read overrides must keep that order. The getter
 * overrides expose fixed field numbers to the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PIT_36;
using Pity.Datasets;
using Pity.Dialogs;
using System.Data;
using System.Xml;
using System.IO;
using System.Drawing;


namespace Pity
{
    public class PIT_39_Document : Document
    {
		private ToolTip m_toolTip							= new ToolTip();
		/// <summary>
		/// Calculator rows for the sumator fields; ReadDataset replaces this with a fresh instance
		/// each time it runs.
		/// </summary>
		private DataSetKalkulator m_datasetkalkulator		= new DataSetKalkulator();
		/// <summary>
		/// Name of the button that last opened the calculator; set in ButtonSumatorClick and passed
		/// on to the dialog.
		/// </summary>
		private string FieldName							= string.Empty;


        public PIT_39_Document(Documents docs, bool bPodatnik):base(docs, bPodatnik)
        {
            m_pdfName								= @"Pdf\pit-39.pdf";
            m_docType                               = DocType.PIT_39_Document;
        }

		/// <summary>
		/// Serialises ds into a memory stream, rewinds it, and copies the XML into wr inside a
		/// DataSetSumator element. Resetting Position is needed because WriteXml leaves the stream
		/// at its end, where the reader would find nothing. Read moves the reader onto the first
		/// node so that WriteNode has something to copy.
		/// </summary>
		private void WriteKalkulatorInfo(XmlWriter wr, DataSet ds)
		{
			MemoryStream ms = new MemoryStream();
			ds.WriteXml(ms);
			ms.Position						= 0;

			XmlReader rd					= XmlReader.Create(ms);
			rd.Read();

			wr.WriteStartElement("DataSetSumator");
			wr.WriteNode(rd, false);
			wr.WriteEndElement();
		}

		/// <summary>
		/// The calculator block is written before the base data, and ReadDataset depends on that
		/// order.
		/// </summary>
		protected override void WriteDataset()
		{
			this.WriteKalkulatorInfo(m_documents.DocWriter, m_datasetkalkulator);

			base.WriteDataset();
		}

		/// <summary>
		/// Skips forward to the DataSetSumator element, steps inside it with ReadStartElement, and
		/// loads the DataSet from there. Clear drops any rows already present before the load.
		/// </summary>
		private void ReadKalkulatorInfo(XmlReader r, DataSet ds)
		{
			r.ReadToFollowing("DataSetSumator");
			r.ReadStartElement();
			ds.Clear();
			ds.ReadXml(r);
		}

		/// <summary>
		/// The calculator block is consumed before base.ReadDataset runs, so the shared DocReader
		/// is positioned past it when the base data is read.
		/// </summary>
		public override void ReadDataset()
		{
			m_datasetkalkulator				= new DataSetKalkulator();
			this.ReadKalkulatorInfo(m_documents.DocReader, m_datasetkalkulator);

			base.ReadDataset();
		}

		/// <summary>
		/// After base.UpdateFromChilds runs, field 20's added value is reset to 0 and then
		/// accumulates each PIT_ZG child's field 33. At the same time, max_value sums the
		/// children's 33 and opp_value sums their 34.
		/// </summary>
		public override void UpdateFromChilds()
		{
			base.UpdateFromChilds();

			this.GetField("20").SetAddedValue(0);

			double opp_value = 0;
			double max_value = 0;

			List<Document> list = Document.GetChildDocuments(this, DocType.PIT_ZG_Document);
			foreach (Document doc in list)
			{
				PageField f = this.GetField("20");
				f.SetAddedValue(f.GetAddedValue() + doc["33"]);

				max_value += doc["33"];
				opp_value += doc["34"];
			}

			// 23 is recomputed here with the same formula Validate uses, because the ratio below
			// divides by it.
			this["23"] = this["20"] - this["21"] + this["22"];

			{
				// 28 is the smaller of two values: 27 scaled by max_value over 23, and opp_value.
				// For example, 23 = 800, 27 = 152, max_value = 500 and opp_value = 80 give 152 *
				// 500 / 800 = 95, so 28 becomes 80. When 23 is not positive, the share stays 0 and
				// 28 becomes Math.Min(0, opp_value).
				double _28_percentage = 0;

				if (this["23"] > 0)
				{
					_28_percentage = (this["27"] * max_value / this["23"]);
				}

				this["28"] = Math.Min(_28_percentage, opp_value);
			}
		}

        /// <summary>
        /// Field names come from c_num, which restarts at 20 before the first currency row. Page
        /// one therefore holds 20 to 24 in a row and 25 to 29 in a column below it. Page two
        /// continues with 30 to 37, a two-row grid of 38 to 49, and then 50 to 55. Validate, the
        /// read-only list and the getters all depend on these numbers, so inserting or moving a
        /// field shifts every later name.
        /// </summary>
        public override void DocumentNew()
        {
			int page = 0;

			float field_with = 715;
			float field_height = 911;
			float f_width = 150;

			float delta = 46.6f;
			float f_height = 26;
			float f_wcolumn = 140f;

			int c_num = 45;

			float c_level = 534f;

			PageField f;
			Page p = new Page(this, page++);

			f = p.AddNipPeselField("1", new Rectangle(205, 94, 323, 26));
			f.Tag = "Podatnik.Nip";
			f = p.AddYearField("4", new Rectangle(565, 230, 119, 26));
			f.Tag = "Tax.Year";
			f = p.AddUSTextField("5", new Rectangle(102, 512, 994, 26));
			f = p.AddCheckedField("6.1", new Rectangle(339, 562, 15, 15));
			// 6.1 starts ticked. Validate passes 6.1 and 6.2 to CheckBoxesOnlyOne, and IsKorekta
			// reads 6.2.
			f.SetValue(true);
			f = p.AddCheckedField("6.2", new Rectangle(698, 561, 15, 15));
			// The taxpayer fields start at number 7; GetPodatnikPesel reads field 10, and the name
			// getters pass 7 as the start.
			this.AddPodatnikData(p, "Podatnik", 7, 104, 648, delta);
			float f_x = 0, f_x1 = 0, f_x2 = 0, f_x3 = 0, f_x4 = 0, f_x5 = 0;
			float f_y = 0, f_y1 = 0;

			c_num = 20;

			c_level = 1015f;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(295, c_level, f_width, f_height));
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(459, c_level, f_width, f_height));
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(623, c_level, f_width, f_height));
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(788, c_level, f_width, f_height));
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(952, c_level, f_width - 5, f_height));

			c_level = 1115f;
			field_with = 884f;
			f_width = 215f;

			// Each later field sits delta (46.6) below the previous one; the column's left edge is
			// 884 and its width is 215.
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));

			p.ImageName = @"Png\pit-39_1.png";
			this.m_pages.Add(p);

			p = new Page(this, page++);
			c_level = 138f;
			field_with = 874;
			f_width = 215;

			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));
			c_level += delta;
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(field_with, c_level, f_width, f_height));

			// The twelve grid fields sit at x = 262 plus multiples of 140 (262, 402, 542, 682,
			// 822, 962), in rows at 627 and 696. They are numbered left to right along the first
			// row, then along the second.
			field_with = 262;
			f_x = field_with;
			f_x1 = f_x + f_wcolumn;
			f_x2 = f_x1 + f_wcolumn;
			f_x3 = f_x2 + f_wcolumn;
			f_x4 = f_x3 + f_wcolumn;
			f_x5 = f_x4 + f_wcolumn;
			f_y = 627;
			f_y1 = 696;
			f_width = 115f;

			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x1, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x2, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x3, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x4, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x5, f_y, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x, f_y1, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x1, f_y1, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x2, f_y1, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x3, f_y1, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x4, f_y1, f_width, f_height));
			f = p.AddShortCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x5, f_y1, f_width, f_height));


			field_with = 100;
			f_y = 827;
			// Field 50 is a combo built from OppSettings with the Opp and Krs keys; Validate
			// reports an error on it when 51 is positive and 50 is empty.
			f = p.AddComboOppField(string.Format("{0}", c_num++), new RectangleF(field_with, f_y, 370, f_height),
				OppSettings.GetOppAttribute(), OppSettings.GetOpp(), "Opp", "Krs");
            AddWybierz(f);

			f_x = 903;
			// Field 51 is read-only because Validate fills it from SetOPPValue applied to field
			// 29.
			f = p.AddCurrencyField(string.Format("{0}", c_num++), new RectangleF(f_x, f_y, 188, f_height));
			f.Attribute = Field.FieldAttribute.ReadOnly;

			f_y = 956;
			f = p.AddOppField(string.Format("{0}", c_num++), new RectangleF(field_with, f_y, 830, f_height),
				OppSettings.GetOppTargetDetailAttributeOpp(), OppSettings.GetOppTargetDetail(), "", "");
			f = p.AddCheckedField(string.Format("{0}", c_num++), new Rectangle(1002, 965, 15, 15));

			f_y = 1005;
			f = p.AddTextField(string.Format("{0}", c_num++), new RectangleF(field_with, f_y, 978, f_height));

			f_y = 1095;
			f = p.AddNumberField(string.Format("{0}", c_num++), new RectangleF(96, f_y, f_width, f_height));
			p.ImageName = @"Png\pit-39_2.png";
			m_pages.Add(p);


            // Each of these fields is written in Validate (55 through SetFieldChildCount), so they
            // are made read-only for the user.
            string[] blockedfields = 
            {
                "23", 
                "24",
                "26",
                "27",
                "29",
                "32",
                "34",
                "35",
                "36",
                "37",
                "55"
            };
            
            SetReadOnlyFieldAttribute(blockedfields);

            // 20, 21 and 22 are passed to AddingSumator with an empty reference list; these are
            // also the three inputs of 23 in Validate and UpdateFromChilds.
            List<string> fieldstosum = new List<string>(new string[]{"20", "21", "22"});
            List<string> referencefields = new List<string>();

            AddingSumator(fieldstosum, referencefields);

            // AddUrzedySkarboweButton is bound to field 5, the PageUSTextField that GetUSName and
            // GetUSAccount read.
            AddUrzedySkarboweButton("5");
        }

        private void AddWybierz(PageField f)
        {
        }

		private void buttonWybierz_Click(object sender, EventArgs e)
		{
			WaitCursor.Show();

			OppDialog dialog = new OppDialog();
			dialog.ReadOppList();
			dialog.Document = this;
			dialog.UpdateFieldName = (sender as Button).Name;
			dialog.ShowDialog();
		}

		/// <summary>
		/// The clicked button's Name becomes the field name given to KalkulatorDialog, and
		/// WriteDataset is called on m_datasetkalkulator only when the dialog returns OK.
		/// </summary>
		protected override void ButtonSumatorClick(object sender)
		{
			this.FieldName = ((Button)sender).Name;

			KalkulatorDialog dialog = new KalkulatorDialog();
			dialog.FieldName = this.FieldName;
			dialog.ReadDataset(this.m_datasetkalkulator);
			dialog.Document = this;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				dialog.WriteDataset(this.m_datasetkalkulator);
			}
		}

		/// <summary>
		/// Recomputes the derived fields in dependency order before base.Validate runs. For
		/// example, 20 = 10000, 21 = 2000, 22 = 0 and 25 = 0 give 23 = 8000, 26 = 8000 and 27 =
		/// 1520 (19 percent); with 28 = 0, 29 becomes 1520. 24 is the reverse difference, 21 minus
		/// 20.
		/// </summary>
		public override void Validate(PageField pf)
		{
			Document doc = this;

			this.CheckBoxesOnlyOne(pf, new string[] { "6.1", "6.2" });

			doc["23"] = doc["20"] - doc["21"] + doc["22"];
			doc["24"] = doc["21"] - doc["20"];
			doc["26"] = doc["23"] - doc["25"];
			doc["27"] = doc["26"] * 0.19;
			doc["29"] = doc["27"] - doc["28"];

			// 32 is capped at 31 with an info message. 34 and 35 are then the two opposite
			// differences between 31 and 32 + 33. 36 and 37 are the two opposite balances between
			// 29 + 30 + 34 and 35.
			if (doc["32"] > doc["31"])
			{
				doc["32"] = doc["31"];
				UpdateErrorMessage(WarningType.Info, "32", "Ograniczono kwotę.");
			}
			doc["34"] = doc["31"] - doc["32"] - doc["33"];
			doc["35"] = doc["32"] + doc["33"] - doc["31"];
			doc["36"] = doc["29"] + doc["30"] + doc["34"] - doc["35"];
			doc["37"] = doc["35"] - doc["29"] - doc["30"] - doc["34"];
			// 51 comes from SetOPPValue applied to 29; a positive result with an empty field 50
			// raises an error on 50.
			doc["51"] = this.SetOPPValue(doc["29"]);

			if (doc["51"] > 0 && string.IsNullOrEmpty(this.GetField("50").Value.ToString()))
			{
				UpdateErrorMessage(WarningType.Error, "50", "Wpisz numer KRS");
			}


			// Field 55 receives the count of PIT_ZG child documents.
			this.SetFieldChildCount(DocType.PIT_ZG_Document, "55");

			base.Validate(pf);
		}

		#region Get Metody

		public override string GetUSAccount()
		{
			PageUSTextField f = (PageUSTextField)this.GetField("5");
			return f.GetAccountNumber();
		}

		public override string GetUSName()
		{
			return this.GetField("5").Value.ToString();
		}

		public override string GetTax()
		{
			// The tax amount is field 36, the balance computed in Validate.
			return this.GetField("36").Value.ToString();
		}

		public override string GetPodatnikNip()
		{
			return this.GetField("1").Value.ToString();
		}

		public override string GetPodatnikYear()
		{
			return this.GetField("4").Value.ToString();
		}

		public override string GetPodatnikLongName()
		{
			return this.GetPodatnikLongName(7);
		}

		public override string GetPodatnikShortName()
		{
			return this.GetPodatnikShortName(7);
		}

		public override string GetPodatnikPesel()
		{
			return this.GetField("10").Value.ToString();
		}

		public override bool IsKorekta()
		{
			return (bool)this.GetField("6.2").Value;
		}
		
		#endregion Get Metody

    }
}
