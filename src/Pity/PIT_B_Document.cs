/*
 * Models the PIT-B attachment: DocumentNew lays out its fields over two page images, Validate
 * recomputes derived amounts and cross-document totals, and DisplayWarningMessages flags
 * incomplete sections. Each attachment holds two own-activity sections (fields 7–12 and 13–18) and
 * three company sections (19–29, 30–40, 41–51). The totals in fields 52–55 are maintained on the
 * taxpayer's first PIT-B. Validate pushes changes outward to that first PIT-B, to the master
 * document, and to the taxpayer's PIT-Z, which copies the totals.
 */
using System;
using System.Collections.Generic;

using Pity.Fields;

namespace Pity
{
    public class PIT_B_Document : Document
    {
        /// <summary>
        /// bPodatnik goes to the base class; Validate later uses Podatnik to find this taxpayer's
        /// sibling PIT-B and PIT-Z documents.
        /// </summary>
        public PIT_B_Document(Documents docs, bool bPodatnik)
            : base(docs, bPodatnik)
        {
            m_pdfName = "Pdf\\pit-B.pdf";
            m_docType = Pity.DocType.PIT_B_Document;
        }

        /// <summary>
        /// Order matters here. Each row's derived fields are computed first so the totals read
        /// current values, and the totals are filled in before they are copied into PIT-Z.
        /// </summary>
        public override void Validate(PageField pf)
        {
            // In the own-activity rows, the third field is the first minus the second: 10 = 5000
            // and 11 = 3000 give 12 = 2000. The result can be negative, and 12 and 18 are signed
            // fields.
            this["12"] = this["10"] - this["11"];
            this["18"] = this["16"] - this["17"];

            // The company rows apply the percentage in 20 to the amounts in 24 and 26. With 20 =
            // 25 and 24 = 8000, field 25 = 25 × 0.01 × 8000 = 2000. Fields 28 and 29 are the
            // differences of the full amounts and of the shares.
            this["25"] = this["20"] * 0.01 * this["24"];
            this["27"] = this["20"] * 0.01 * this["26"];
            this["28"] = this["24"] - this["26"];
            this["29"] = this["25"] - this["27"];

            // The second company section uses the same scheme, with percentage 31 over amounts 35
            // and 37.
            this["36"] = this["31"] * 0.01 * this["35"];
            this["38"] = this["31"] * 0.01 * this["37"];
            this["39"] = this["35"] - this["37"];
            this["40"] = this["36"] - this["38"];

            // The third section uses percentage 42 over amounts 46 and 48.
            this["47"] = this["42"] * 0.01 * this["46"];
            this["49"] = this["42"] * 0.01 * this["48"];
            this["50"] = this["46"] - this["48"];
            this["51"] = this["47"] - this["49"];

            // totals are kept on the first attachment of this taxpayer
            Document first = m_documents.GetFirstDocument(Pity.DocType.PIT_B_Document, Podatnik);
            // When this is not the first PIT-B, revalidating the first one makes it rebuild the
            // totals, and those totals read this document's freshly computed fields.
            if (first != null)
            {
                if (!object.ReferenceEquals(first, this))
                {
                    first.Validate(null);
                }
                else
                {
                    // The totals are rebuilt from zero on each call. They sum the own-activity
                    // amounts and the company share amounts over every document GetDocuments
                    // returns for this taxpayer.
                    List<Document> docs = m_documents.GetDocuments(Pity.DocType.PIT_B_Document, Podatnik);
                    first["52"] = 0d;
                    first["53"] = 0d;
                    first["54"] = 0d;
                    first["55"] = 0d;
                    foreach (Document doc in docs)
                    {
                        first["52"] = first["52"] + (doc["10"] + doc["16"] + doc["25"] + doc["36"] + doc["47"]);
                        first["53"] = first["53"] + (doc["11"] + doc["17"] + doc["27"] + doc["38"] + doc["49"]);
                        // Fields 54 and 55 are rewritten after each document, so after the loop
                        // they reflect the full sums. For example, 52 = 10000 and 53 = 12500 give
                        // 54 = 0 and 55 = 2500; equal sums leave both at zero.
                        if (first["52"] > first["53"])
                        {
                            first["54"] = first["52"] - first["53"];
                        }
                        else
                        {
                            first["54"] = 0d;
                        }
                        if (first["52"] < first["53"])
                        {
                            first["55"] = first["53"] - first["52"];
                        }
                        else
                        {
                            first["55"] = 0d;
                        }
                    }
                }
            }

            // The master document first pulls values from its children and is then revalidated so
            // its own computed fields follow.
            if (m_masterDocument != null)
            {
                m_masterDocument.UpdateFromChilds();
                m_masterDocument.Validate(null);
            }

            // The owner's PIT-Z mirrors the totals of the first PIT-B (revenue, costs, income and
            // loss) twice, in fields 6 to 9 and 23 to 26. It is then revalidated so its own derived
            // fields follow.
            Document pitZ = m_documents.GetFirstDocument(Pity.DocType.PIT_Z_Document, Podatnik);
            if (pitZ != null)
            {
                pitZ["6"] = first["52"];
                pitZ["7"] = first["53"];
                pitZ["8"] = first["54"];
                pitZ["9"] = first["55"];
                pitZ["23"] = first["52"];
                pitZ["24"] = first["53"];
                pitZ["25"] = first["54"];
                pitZ["26"] = first["55"];
                pitZ.Validate(null);
            }

            // Field 3 is read-only on the form and is filled through SetFieldChildCount before the
            // base validation runs.
            SetFieldChildCount("3");
            base.Validate(pf);
        }

        /// <summary>
        /// Each check first clears the messages it owns and then re-adds them, so messages
        /// disappear once a section is fixed. Requirements apply only to sections where some field
        /// holds data.
        /// </summary>
        protected override void DisplayWarningMessages()
        {
            base.DisplayWarningMessages();

            // Field 7 gets an info note when the whole attachment, fields 7 through 51, is empty.
            // The note is reset first so it goes away once anything is entered.
            UpdateErrorMessage(WarningType.Null, "7", "");
            if (IsAllEmpty(7, 51))
            {
                UpdateErrorMessage(WarningType.Info, "7", "Nie wypełniono żadnych danych – zweryfikuj zasadność złożenia załącznika PIT-B");
            }

            ClearErrorMessage(7, 9);
            // In an own-activity section, if any of fields 7–12 holds data, the type, REGON and
            // place fields 7–9 become required.
            if (!IsAllEmpty(7, 12))
            {
                RequireField("7", "Wpisz rodzaj działalności");
                RequireField("8", "Wpisz REGON");
                RequireField("9", "Wpisz miejsce prowadzenia działalności");
            }

            ClearErrorMessage(13, 15);
            if (!IsAllEmpty(13, 18))
            {
                RequireField("13", "Wpisz rodzaj działalności");
                RequireField("14", "Wpisz REGON");
                RequireField("15", "Wpisz miejsce prowadzenia działalności");
            }

            ClearErrorMessage(19, 23);
            // Company sections start at 19, 30 and 41. Each is checked across its eleven fields,
            // and the first five become required.
            if (!IsAllEmpty(19, 29))
            {
                RequireCompanyFields(19);
            }

            ClearErrorMessage(30, 34);
            if (!IsAllEmpty(30, 40))
            {
                RequireCompanyFields(30);
            }

            ClearErrorMessage(41, 45);
            if (!IsAllEmpty(41, 51))
            {
                RequireCompanyFields(41);
            }
        }

        /// <summary>
        /// Requires the five consecutive descriptive fields of a company section, firstField to
        /// firstField + 4. For example, 19 covers 19 to 23: name, share, NIP, REGON and place.
        /// </summary>
        private void RequireCompanyFields(int firstField)
        {
            RequireField(firstField.ToString(), "Wpisz nazwę spółki");
            RequireField((firstField + 1).ToString(), "Wpisz wysokość udziałów");
            RequireField((firstField + 2).ToString(), "Wpisz NIP spółki");
            RequireField((firstField + 3).ToString(), "Wpisz REGON");
            RequireField((firstField + 4).ToString(), "Wpisz miejsce prowadzenia działalności");
        }

        /// <summary>
        /// Adds an error on the named field only when it is empty. Clearing old messages is left to
        /// the caller's ClearErrorMessage.
        /// </summary>
        private void RequireField(string name, string message)
        {
            PageField field = GetField(name);
            if (field.IsEmpty())
            {
                UpdateErrorMessage(WarningType.Error, field.Name, message);
            }
        }

        /// <summary>
        /// Builds the two pages. Rectangles are positions on the page images named by ImageName.
        /// Field names are box numbers stored as strings, and Validate and the warnings use those
        /// strings as keys.
        /// </summary>
        public override void DocumentNew()
        {
            int page = 0;
            PageField pf;

            Page p = new Page(this, page++);
            float y = 46.6F;

            pf = p.AddNipField("1", new System.Drawing.RectangleF(183, 93, 301, 26));
            pf = p.AddYearField("2", new System.Drawing.RectangleF(560, 231, 124, 26));
            pf = p.AddNumberRightField("3", new System.Drawing.RectangleF(1021, 278, 60, 26));
            pf.Attribute = Field.FieldAttribute.ReadOnly;

            AddShortPodatnikData(p, 4, 106, 416, y);

            pf = p.AddTextField("7", new System.Drawing.RectangleF(106, 603, 500, 26));
            pf = p.AddRegonField("8", new System.Drawing.RectangleF(673, 603, 414, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddTextField("9", new System.Drawing.RectangleF(106, 648, 990, 26));
            pf = p.AddCurrencyField("10", new System.Drawing.RectangleF(103, 743, 320, 26));
            pf = p.AddCurrencyField("11", new System.Drawing.RectangleF(439, 743, 320, 26));
            pf = p.AddSignedCurrencyField("12", new System.Drawing.RectangleF(773, 743, 320, 26));

            pf = p.AddTextField("13", new System.Drawing.RectangleF(106, 880, 500, 26));
            pf = p.AddRegonField("14", new System.Drawing.RectangleF(675, 883, 407, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddTextField("15", new System.Drawing.RectangleF(106, 928, 990, 26));
            pf = p.AddCurrencyField("16", new System.Drawing.RectangleF(106, 1021, 320, 26));
            pf = p.AddCurrencyField("17", new System.Drawing.RectangleF(443, 1021, 320, 26));
            pf = p.AddSignedCurrencyField("18", new System.Drawing.RectangleF(774, 1021, 320, 26));

            pf = p.AddTextField("19", new System.Drawing.RectangleF(104, 1207, 650, 70), 140);
            pf = p.AddPercentField("20", new System.Drawing.RectangleF(769, 1250, 290, 26));
            pf = p.AddNipField("21", new System.Drawing.RectangleF(289, 1300, 300, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddRegonField("22", new System.Drawing.RectangleF(720, 1296, 350, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddTextField("23", new System.Drawing.RectangleF(103, 1348, 990, 70), 230);

            p.ImageName = "Png\\pit-B_1.png";
            m_pages.Add(p);

            // second page
            p = new Page(this, page++);
            // Six amounts share one row: 24 and 26 are entered, 25 and 27 are their shares, and 28
            // and 29 are signed differences computed in Validate.
            pf = p.AddCurrencyField("24", new System.Drawing.RectangleF(101F, 232.8F, 150F, 26F));
            pf = p.AddCurrencyField("25", new System.Drawing.RectangleF(266F, 232.8F, 150F, 26F));
            pf = p.AddCurrencyField("26", new System.Drawing.RectangleF(431F, 232.8F, 150F, 26F));
            pf = p.AddCurrencyField("27", new System.Drawing.RectangleF(597F, 232.8F, 150F, 26F));
            pf = p.AddSignedCurrencyField("28", new System.Drawing.RectangleF(767F, 232.8F, 150F, 26F));
            pf = p.AddSignedCurrencyField("29", new System.Drawing.RectangleF(935F, 232.8F, 150F, 26F));

            pf = p.AddTextField("30", new System.Drawing.RectangleF(100, 369, 650, 70), 140);
            pf = p.AddPercentField("31", new System.Drawing.RectangleF(769, 418, 300, 26));
            pf = p.AddNipField("32", new System.Drawing.RectangleF(289, 463, 300, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddRegonField("33", new System.Drawing.RectangleF(720, 464, 350, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddTextField("34", new System.Drawing.RectangleF(106, 510, 990, 26));
            pf = p.AddCurrencyField("35", new System.Drawing.RectangleF(101, 697, 150, 26));
            pf = p.AddCurrencyField("36", new System.Drawing.RectangleF(266, 697, 150, 26));
            pf = p.AddCurrencyField("37", new System.Drawing.RectangleF(431, 697, 150, 26));
            pf = p.AddCurrencyField("38", new System.Drawing.RectangleF(597, 697, 150, 26));
            pf = p.AddSignedCurrencyField("39", new System.Drawing.RectangleF(767, 697, 150, 26));
            pf = p.AddSignedCurrencyField("40", new System.Drawing.RectangleF(935, 697, 150, 26));

            pf = p.AddTextField("41", new System.Drawing.RectangleF(100, 835, 650, 70), 140);
            pf = p.AddPercentField("42", new System.Drawing.RectangleF(769, 881, 300, 26));
            pf = p.AddNipField("43", new System.Drawing.RectangleF(289, 926, 300, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddRegonField("44", new System.Drawing.RectangleF(720, 927, 350, 26));
            pf.Attribute |= Field.FieldAttribute.NotRequired;
            pf = p.AddTextField("45", new System.Drawing.RectangleF(99, 975, 990, 26));
            pf = p.AddCurrencyField("46", new System.Drawing.RectangleF(106, 1160, 150, 26));
            pf = p.AddCurrencyField("47", new System.Drawing.RectangleF(263, 1160, 150, 26));
            pf = p.AddCurrencyField("48", new System.Drawing.RectangleF(430, 1160, 150, 26));
            pf = p.AddCurrencyField("49", new System.Drawing.RectangleF(598, 1160, 150, 26));
            pf = p.AddSignedCurrencyField("50", new System.Drawing.RectangleF(765, 1160, 150, 26));
            pf = p.AddSignedCurrencyField("51", new System.Drawing.RectangleF(932, 1160, 150, 26));

            // Fields 52–55 hold the taxpayer-wide totals and are filled only on the first PIT-B.
            // Validate keeps 54 and 55 at zero or above.
            pf = p.AddCurrencyField("52", new System.Drawing.RectangleF(106, 1393, 200, 26));
            pf = p.AddCurrencyField("53", new System.Drawing.RectangleF(345, 1393, 200, 26));
            pf = p.AddCurrencyField("54", new System.Drawing.RectangleF(580, 1393, 230, 26));
            pf = p.AddCurrencyField("55", new System.Drawing.RectangleF(840, 1393, 230, 26));

            p.ImageName = "Png\\pit-B_2.png";
            m_pages.Add(p);

            // The fields made read-only here are the ones Validate writes: the differences, the
            // share amounts and the totals.
            string[] attrReadOnly = { "12", "18", "25", "27", "28", "29", "36", "38", "39", "40", "47", "49", "50", "51", "52", "53", "54", "55" };
            SetReadOnlyFieldAttribute(attrReadOnly);
        }
    }
}
