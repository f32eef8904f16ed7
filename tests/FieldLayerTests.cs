/*
 * Checks how values put into boxes flow through the calculations into other boxes and forms. Tests
 * build sets with TestProgram.NewDocuments and commit values either through TestProgram.Commit or
 * through a box's in-place editor. The editor route needs a FormMain, whose DocItemView shows the
 * document and holds the message list. Results are read through each document's indexer by box
 * name. Bad input is checked two ways: the editor's UpdateField throws on it, and CheckDocuments
 * reports it in the message list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The field layer as the program joins it: a set made by AddDocumentDialog.Compute,
    /// boxes committed through the field and recalculated by the form, the in-place editor of a
    /// shown page (refusing a malformed amount or a wrong REGON), and the NIP and PESEL rule of
    /// "Sprawdź".
    /// </summary>
    public class FieldLayerTests
    {
        [Fact]
        public void NewPit37_TypedAmounts_RecomputeIncomeAndTax()
        {
            TestProgram.Setup();
            Document doc = TestProgram.NewDocuments(DocType.PIT_37_Document).GetFirstDocument(DocType.PIT_37_Document);

            // 50000 less 1335 gives the 48665 expected in boxes 39 and 103.
            TestProgram.Commit(doc, "37", "50000,00");
            TestProgram.Commit(doc, "38", "1335,00");

            // The third argument compares to two decimal places.
            Assert.Equal(48665.0, doc["39"], 2);
            Assert.Equal(48665.0, doc["103"], 2);
            Assert.Equal(8203.68, doc["105"], 2);       // 48665 × 18% − 556,02 (6.1: osobno)
            Assert.Equal(8204.0, doc["120"], 2);        // w pełnych złotych
        }

        [Fact]
        public void NewPit40_IncomeInTheTable_GivesTaxIn72ThatIsDueIn81()
        {
            TestProgram.Setup();
            Document doc = TestProgram.NewDocuments(DocType.PIT_40_Document).GetFirstDocument(DocType.PIT_40_Document);

            // The same amounts as the PIT-37 test, so box 71 must reach the same 48665.
            TestProgram.Commit(doc, "35", "50000,00");
            TestProgram.Commit(doc, "36", "1335,00");

            Assert.Equal(48665.0, doc["71"], 2);        // the base: 64 less 66, 68 and 70
            Assert.Equal(8203.68, doc["72"], 2);        // 48665 × 18% − 556,02
            Assert.Equal(8204.0, doc["81"], 2);         // in full złoty, with no advances in 65
            // Box 65 is computed and locked, while box 66 stays open for typing.
            Assert.Equal(Field.FieldAttribute.ReadOnly, doc.GetField("65").Attribute);
            Assert.NotEqual(Field.FieldAttribute.ReadOnly, doc.GetField("66").Attribute);
        }

        [Fact]
        public void Pit28_RevenueOfTwoPit28A_IsSummedIntoItsPartC()
        {
            TestProgram.Setup();
            Documents docs = TestProgram.NewDocuments(DocType.PIT_28_Document, DocType.PIT_28A_Document, DocType.PIT_28A_Document);
            List<Document> pit28a = docs.GetDocuments(DocType.PIT_28A_Document, true);

            // 1000 plus 500 from the two PIT-28A forms must arrive as 1500 in the PIT-28's box 20.
            TestProgram.Commit(pit28a[0], "9", "1000,00");
            TestProgram.Commit(pit28a[1], "9", "500,00");

            Assert.Equal(1500.0, docs.GetFirstDocument(DocType.PIT_28_Document)["20"], 2);
        }

        [Fact]
        public void PitB_RevenueAndCosts_ReachPitZAsRevenueCostsAndIncome()
        {
            TestProgram.Setup();
            Documents docs = TestProgram.NewDocuments(DocType.PIT_36_Document, DocType.PIT_B_Document, DocType.PIT_Z_Document);

            TestProgram.Commit(docs.GetFirstDocument(DocType.PIT_B_Document), "10", "5000,00");
            TestProgram.Commit(docs.GetFirstDocument(DocType.PIT_B_Document), "11", "2000,00");

            Document pitZ = docs.GetFirstDocument(DocType.PIT_Z_Document);
            // Income in box 8 is 5000 revenue less 2000 costs, which is 3000. Box 9 stays 0.
            Assert.Equal(new[] { 5000.0, 2000.0, 3000.0, 0.0 }, new[] { pitZ["6"], pitZ["7"], pitZ["8"], pitZ["9"] });
        }

        /// <summary>Opens the in-place editor of a box on the shown document, as a click on it does.</summary>
        private static PageField OpenEditor(FormMain form, Document doc, string name)
        {
            // The document is shown first so the box has a page panel to be clicked on.
            form.m_docItemView.SetDocument(doc);
            PageField pf = TestProgram.ClickBox(doc, name);
            Assert.True(pf.InEditState);
            return pf;
        }

        [Fact]
        public void InPlaceEditor_TypedAmount_CommitsAndRecalculates()
        {
            FormMain form = TestProgram.NewFormMain();
            Document doc = TestProgram.NewDocuments(DocType.PIT_37_Document).GetFirstDocument(DocType.PIT_37_Document);
            PageField pf = OpenEditor(form, doc, "37");

            pf.EditControl.Text = "1200,50";
            pf.Panel.EditField(-1, pf);                 // a click beside the box commits the editor

            Assert.False(pf.InEditState);
            // Box 39 becomes 1200.5 because box 38 was left empty.
            Assert.Equal(1200.5, doc["39"], 2);
        }

        [Theory]
        [InlineData(DocType.PIT_37_Document, null, "37", "12a", "Wpisz kwotę w złotych z groszami po przecinku, np. 1234,56")]
        [InlineData(DocType.PIT_36_Document, DocType.PIT_B_Document, "8", "123456784", "Wpisany numer REGON jest nieprawidłowy")]
        public void InPlaceEditor_BadInput_ThrowsAndStaysOpen(DocType main, DocType? attachment, string field, string typed, string expected)
        {
            FormMain form = TestProgram.NewFormMain();
            Documents docs = attachment.HasValue ? TestProgram.NewDocuments(main, attachment.Value) : TestProgram.NewDocuments(main);
            // For the REGON case the box sits on the PIT-B attachment, so the attachment's form is
            // opened rather than the main one.
            Document doc = docs.GetFirstDocument(attachment ?? main);
            PageField pf = OpenEditor(form, doc, field);
            // Recorded before typing so the check below proves a rejected entry leaves the box
            // unchanged.
            object before = pf.Value;

            pf.EditControl.Text = typed;
            // Record.Exception captures the throw so the checks below can run. A null result would
            // fail at ex.Message.
            Exception ex = Record.Exception(() => pf.UpdateField());

            Assert.StartsWith(expected, ex.Message);
            Assert.True(pf.InEditState);
            Assert.Equal(before, pf.Value);
        }

        [Theory]
        [InlineData("1234563217", "Wpisany numer NIP jest nieprawidłowy")]
        [InlineData("44051401359", null)]
        public void CheckDocuments_ReportsWrongNipOrPesel(string value, string expected)
        {
            FormMain form = TestProgram.NewFormMain();
            Documents docs = TestProgram.NewDocuments(DocType.PIT_37_Document);
            PageField pf = docs.GetFirstDocument(DocType.PIT_37_Document).GetField("1");
            // Set directly, bypassing the editor's own check, so only CheckDocuments can flag it.
            pf.SetValue(value);                         // as a set file is read back

            docs.CheckDocuments();

            string message = null;
            // Scans the message list for the row tagged with this field and takes its fourth
            // column. A valid PESEL must leave no row, so the message stays null.
            foreach (ListViewItem item in form.m_docItemView.MessagesView.Items)
            {
                if (item.Tag == pf)
                    message = item.SubItems[3].Text;
            }
            Assert.Equal(expected, message);
        }

        [Fact]
        public void OppCombo_PickedCharityPutsItsKrsInBox122_AndBox123FollowsTheTax()
        {
            FormMain form = TestProgram.NewFormMain();
            Document doc = TestProgram.NewDocuments(DocType.PIT_37_Document).GetFirstDocument(DocType.PIT_37_Document);
            TestProgram.Commit(doc, "37", "50000,00");
            PageField pf = OpenEditor(form, doc, "122");

            ((ComboBox)pf.EditControl).SelectedIndex = 2;   // as a pick from its list does
            pf.Panel.EditField(-1, pf);

            // The box takes the Krs of the third entry in OppSettings' list, the same index the
            // combo picked.
            Assert.Equal(OppSettings.GetOpp()[2].Krs, pf.Value);
            Assert.Equal(8444.0, doc["118"], 2);
            // 1% of 8444 is 84.44, which becomes 84.4.
            Assert.Equal(84.4, doc["123"], 2);          // 1% of 118, down to full 10 groszy
        }
    }
}
