/*
 * Defines the two-page PIT-28B attachment. DocumentNew lays out fields named by a running counter
 * from "7" to "102", after fixed fields "1", "2" and "6". Page 1 holds the first partner's block
 * (7–48), page 2 the second partner's block (49–90), and fields 91–102 add the two partners'
 * shares column by column. Validate derives the totals and percentage shares, pushes the results
 * into the master document if there is one, and refreshes field 6. DisplayWarningMessages flags
 * missing partner data. Within this class fields are addressed only by number, so the creation
 * order in DocumentNew ties layout, calculations and warnings together.
 */
using System;
using System.Drawing;

namespace Pity
{
	public class PIT_28B_Document : Document
	{
		public PIT_28B_Document(Documents docs, bool bPodatnik)
			: base(docs, bPodatnik)
		{
			/* Odwo³anie do pliku */
			m_pdfName = "Pdf\\pit-28B.pdf";
			m_docType = DocType.PIT_28B_Document;
		}

		#region Zasoby chronione
		/// <summary>
		/// Komunikaty 
		/// </summary>
		protected override void DisplayWarningMessages()
		{
			// The Null update on "7" clears its previous message before the empty-form check may
			// set a new one.
			base.DisplayWarningMessages();

			UpdateErrorMessage(WarningType.Null, "7", "");
			// An Info message, not an error, when neither partner block has any data; filling
			// either block removes it on the next run.
			if (IsAllEmpty(7, 23) && IsAllEmpty(49, 65))
			{
				UpdateErrorMessage(WarningType.Info, "7", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-28B");
			}

			PageField f;

			//Pierwszy wspó³nik
			f = GetField("7");
			// Cleared unconditionally, so errors raised on an earlier run disappear once the
			// fields are filled or field 7 is emptied.
			ClearErrorMessage(8, 9); //1 strona
			ClearErrorMessage(18, 22); //1 strona
			// The other first-partner fields are required only when field 7 holds something, and
			// each missing one gets its own error under that field's name.
			if (!f.IsEmpty())
			{
				f = GetField("8");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj nazwisko wspólnika");

				f = GetField("9");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj imię wspólnika");

				f = GetField("18");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj NIP spółki");

				f = GetField("19");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj REGON spółki");

				f = GetField("20");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj miejsce prowadzenia działalności");

				f = GetField("21");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj rodzaj prowadzonej działalności");

				f = GetField("22");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj udział podatnika w przychodach");
			}

			//Drugi wspó³nik
			f = GetField("49");
			// The same checks for the second partner, shifted by 42: field 49 gates 50, 51 and
			// 60–64, just as 7 gates 8, 9 and 18–22.
			ClearErrorMessage(50, 51); //2 strona
			ClearErrorMessage(60, 64); //2 strona
			if (!f.IsEmpty())
			{
				f = GetField("50");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj nazwisko wspólnika");

				f = GetField("51");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj imię wspólnika");

				f = GetField("60");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj NIP spółki");

				f = GetField("61");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj REGON spółki");

				f = GetField("62");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj miejsce prowadzenia działalności");

				f = GetField("63");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj rodzaj prowadzonej działalności");

				f = GetField("64");
				if (f.IsEmpty())
					UpdateErrorMessage(WarningType.Error, f.Name, "Podaj udział podatnika w przychodach");
			}
		}

		public override void Validate(PageField pf)
		{
			// An alias only. The order of the steps below matters, because later sums read fields
			// set by earlier ones.
			Document doc = this;

			/* Zyski/straty pierwszego wspó³nika */
			doc["23"] =
			doc["24"] +
			doc["25"] +
			doc["26"] +
			doc["27"] +
			doc["28"] +
			doc["29"] +
			doc["30"] +
			doc["31"] +
			doc["32"] +
			doc["33"] +
			doc["34"] +
			doc["35"];

			/* Jak obliczyæ udzia³ w przychodach (P_36) */
			/* P_23*P_22/100 */
			doc["36"] = doc["22"] * doc["23"] * (double)0.01;

			// Field 36 is the share of total 23 at percentage 22, so 23 must be summed first: with
			// 22 = 40 and 23 = 12000, 36 = 0.01 * 40 * 12000 = 4800.
			doc["36"] = (double)0.01 * doc["22"] * doc["23"];
			// The same percentage applied item by item: fields 37–48 are the shares of 24–35.
			doc["37"] = (double)0.01 * doc["22"] * doc["24"];
			doc["38"] = (double)0.01 * doc["22"] * doc["25"];
			doc["39"] = (double)0.01 * doc["22"] * doc["26"];
			doc["40"] = (double)0.01 * doc["22"] * doc["27"];
			doc["41"] = (double)0.01 * doc["22"] * doc["28"];
			doc["42"] = (double)0.01 * doc["22"] * doc["29"];
			doc["43"] = (double)0.01 * doc["22"] * doc["30"];
			doc["44"] = (double)0.01 * doc["22"] * doc["31"];
			doc["45"] = (double)0.01 * doc["22"] * doc["32"];
			doc["46"] = (double)0.01 * doc["22"] * doc["33"];
			doc["47"] = (double)0.01 * doc["22"] * doc["34"];
			doc["48"] = (double)0.01 * doc["22"] * doc["35"];

			/* Zyski/straty drugiego wspó³nika */
			doc["65"] =
			doc["66"] +
			doc["67"] +
			doc["68"] +
			doc["69"] +
			doc["70"] +
			doc["71"] +
			doc["72"] +
			doc["73"] +
			doc["74"] +
			doc["75"] +
			doc["76"] +
			doc["77"];

			/* Jak obliczyæ udzia³ w przychodach (P_78) */
			/* P_65*P_64/100 */
			doc["78"] = doc["64"] * doc["65"] * 0.01;
			// The second partner repeats the pattern with percentage 64 and total 65, and each
			// field number is 42 higher than its first-partner counterpart.
			doc["78"] = 0.01 * doc["64"] * doc["65"];
			doc["79"] = 0.01 * doc["64"] * doc["66"];
			doc["80"] = 0.01 * doc["64"] * doc["67"];
			doc["81"] = 0.01 * doc["64"] * doc["68"];
			doc["82"] = 0.01 * doc["64"] * doc["69"];
			doc["83"] = 0.01 * doc["64"] * doc["70"];
			doc["84"] = 0.01 * doc["64"] * doc["71"];
			doc["85"] = 0.01 * doc["64"] * doc["72"];
			doc["86"] = 0.01 * doc["64"] * doc["73"];
			doc["87"] = 0.01 * doc["64"] * doc["74"];
			doc["88"] = 0.01 * doc["64"] * doc["75"];
			doc["89"] = 0.01 * doc["64"] * doc["76"];
			doc["90"] = 0.01 * doc["64"] * doc["77"];

			// Combined shares per column, so 37 = 1200 and 79 = 800 give 91 = 2000. This must
			// follow both partners' share blocks, since it reads 37–48 and 79–90.
			doc["91"] = doc["37"] + doc["79"];
			doc["92"] = doc["38"] + doc["80"];
			doc["93"] = doc["39"] + doc["81"];
			doc["94"] = doc["40"] + doc["82"];
			doc["95"] = doc["41"] + doc["83"];
			doc["96"] = doc["42"] + doc["84"];
			doc["97"] = doc["43"] + doc["85"];
			doc["98"] = doc["44"] + doc["86"];
			doc["99"] = doc["45"] + doc["87"];
			doc["100"] = doc["46"] + doc["88"];
			doc["101"] = doc["47"] + doc["89"];
			doc["102"] = doc["48"] + doc["90"];

			/* Aktualizacja zg³oszonych udzia³ów wspólników */
			if (m_masterDocument != null)
			{
				// Updates the master from its attachments and reruns its validation with null, so
				// master totals follow edits made here; an attachment without a master skips this
				// step.
				m_masterDocument.UpdateFromChilds();
				m_masterDocument.Validate(null);
			}

			/* Aktualizuj ilosæ za³¹czników aktualnego typu w ca³ym dokumencie */
			SetFieldChildCount("6");

			// Runs last, so the base handling sees all derived values.
			base.Validate(pf);
		}
		#endregion

		#region Zasoby publiczne
		public override void DocumentNew()
		{
			// Numbers the pages from 0 in the order they are added.
			int i = 0;
			// Column left edges in page-image coordinates; page 2 uses slightly different values
			// that match its own image.
			var c1 = 106f; //Lewa krawêdŸ kolumn
			var c2 = 271f;
			var c3 = 439f;
			var c4 = 605f;
			var c5 = 771f;
			var c6 = 940f;
			var cm1 = 480f; //Szerokoœæ pola
			// The vertical step between rows: y1 advances by it within a block and jumps to
			// absolute positions between blocks.
			var m1 = 46.6f; //Margines pomiêdzy wierszami
			var caption = 45;
			var y1 = 534f; //Y offset

			PageField f;
			Page p = new Page(this, i++);

			f = p.AddNipField("1", new Rectangle(200, 93, 329, 26));
			f = p.AddYearField("2", new Rectangle(507, 231, 124, 26));
			AddShortPodatnikData(p, 3, 106, 369, m1);

			f = p.AddNumberRightField("6", new Rectangle(567, 465, 50, 26));
			// Field 6 is written by SetFieldChildCount in Validate, not typed by the user.
			f.Attribute = Field.FieldAttribute.ReadOnly;


			// From here on, names come from the running counter, so adding, removing or reordering
			// any field shifts every later name and breaks the numbers used in Validate and
			// DisplayWarningMessages.
			caption = 7;

			//B.1
			y1 = 602f;
			// Field 7, whose content switches on the first partner's required-field checks.
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 990, 26));

			//B.3
			y1 = 697f;
			// Ten text fields, in five rows of two columns, become fields 8–17.
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			// The first block's NIP and REGON become fields 18 and 19, at fixed x positions.
			f = p.AddNipField(String.Format("{0}", caption++), new RectangleF(261, y1, 329, 26));
			f = p.AddRegonField(String.Format("{0}", caption++), new RectangleF(819, y1, 264, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 990, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 640, 26));
			y1 = 1065f;
			// Field 22 holds the percentage used by Validate, and field 23 below it holds the sum.
			f = p.AddPercentField(String.Format("{0}", caption++), new RectangleF(c5, y1, 290, 26));
			y1 += m1;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, 320, 26));



			//B.2
			y1 = 1208f;
			cm1 = 155; //Szerokoœæ pola
			// Six-column currency grid: fields 24–29 and 30–35 are the items summed into 23.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 += m1;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 1298;
			// Field 36, the share of the total.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, 320, 26));
			y1 = 1388f;
			// Fields 37–48 hold the per-item shares, computed in Validate and made read-only at
			// the end.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 1432;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));

			p.ImageName = "Png\\pit-28B_1.png";

			// Pages are added in order, and the counter continues on page 2 at 49.
			m_pages.Add(p);


			//Strona 2 (wspólnik2)

			p = new Page(this, i++);

			c1 = 98f; //Lewa krawêdŸ kolumn
			c2 = 266f;
			c3 = 431f;
			c4 = 600f;
			c5 = 768f;
			c6 = 934f;

			y1 = 143f; //Y 
			// Width restored for the text fields after page 1 narrowed it to 155.
			cm1 = 480f; //Szerokoœæ pola
			// Field 49, which gates the second partner's checks.
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 990, 26));
			y1 = 231f;

			//B3
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			y1 += m1;
			// The second block's NIP and REGON become fields 60 and 61.
			f = p.AddNipField(String.Format("{0}", caption++), new RectangleF(261, y1, 329, 26));
			f = p.AddRegonField(String.Format("{0}", caption++), new RectangleF(819, y1, 264, 26));

			y1 += m1;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 990, 26));

			//B5
			y1 = 652f;
			f = p.AddTextField(String.Format("{0}", caption++), new RectangleF(c1, y1, 640, 26));
			y1 = 697f;
			// Field 64 is the second partner's percentage, and 65 below it is the sum.
			f = p.AddPercentField(String.Format("{0}", caption++), new RectangleF(c5, y1, 290, 26));
			y1 += m1;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, 320, 26));

			//B.2
			y1 = 836f;
			cm1 = 155; //Szerokoœæ pola
			// Fields 66–77, summed into 65.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 += m1;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 927f;
			// Field 78, the second partner's share of the total.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, 320, 26));

			y1 = 1022f;
			// Fields 79–90, the second partner's per-item shares.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 1069f;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 1312f;
			// Fields 91–102, filled with the sums of both partners' matching shares.
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));
			y1 = 1405;
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c1, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c2, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c3, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c4, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c5, y1, cm1, 26));
			f = p.AddCurrencyField(String.Format("{0}", caption++), new RectangleF(c6, y1, cm1, 26));

			p.ImageName = "Png\\pit-28B_2.png";

			m_pages.Add(p);


			// Makes the computed share and combined blocks read-only, because Validate writes them
			// on every run.
			SetFieldAttribute(37, 49, Field.FieldAttribute.ReadOnly);
			SetFieldAttribute(79, 91, Field.FieldAttribute.ReadOnly);

			SetFieldAttribute(91, 103, Field.FieldAttribute.ReadOnly);
			// The totals and total-share fields of both partners, which Validate also derives.
			SetReadOnlyFieldAttribute(/* Pierwszy wspó³nik */"23", "36", /* Drugi wspó³nik */ "65", "78");
		}
		#endregion
	}

}
