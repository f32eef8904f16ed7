using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Pity.Dialogs;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// Issue 8 through the dialogs' own code: "Nowy zestaw" and "Dodaj formularz" (AddDocumentDialog
    /// through FormMain's handlers), the Σ calculator of a PIT-37 box (KalkulatorDialog, OK writes
    /// the sum back), printing (MyPrintDialog's OK → FormMain.DoPrint) and the print preview (MyPrintDialog's
    /// "Podgląd" → MyPrintPreviewDialog), the pages rendered by FormMain.PrintPage on
    /// PreviewPrintController.
    /// </summary>
    public class CalculatorPrintTests
    {
        #region Helpers
        /// <summary>A click on the Σ button beside the box, answering the calculator it opens.</summary>
        private static List<string> Sigma(Document doc, string field, Action<Form> answer)
        {
            List<Button> buttons = TestProgram.Get<List<Button>>(doc.GetField(field), "m_buttons");
            return TestProgram.WhileModal(() => TestProgram.Invoke(buttons[0], "OnClick", EventArgs.Empty), answer);
        }

        /// <summary>
        /// A PIT-37 set whose box 37 has a breakdown of three rows (descriptions, no amounts yet) in
        /// the set's calculator data, as a set file brings it. Mono's grid misplaces what is typed
        /// into its new-row line, so the amounts are typed into these rows.
        /// </summary>
        private static Document Pit37WithThreeRows()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            Document pit37 = form.m_documents.GetMasterDocument();
            Datasets.DataSetKalkulator an = TestProgram.Get<Datasets.DataSetKalkulator>(pit37, "an");
            foreach (string opis in new[] { "umowa A", "umowa B", "umowa C" })
                an.Kalkulator.Rows.Add(opis, 0m, "37");
            return pit37;
        }

        /// <summary>Types into the amount cells of the calculator's rows and presses OK.</summary>
        private static void TypeAmountsAndOK(Form dlg, params string[] amounts)
        {
            DataGridView grid = (DataGridView)TestProgram.Find(dlg, "dgvCalkulator");
            TestProgram.WhileModal(() =>
            {
                for (int i = 0; i < amounts.Length; i++)
                {
                    grid.CurrentCell = grid.Rows[i].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = amounts[i];
                    grid.EndEdit();
                }
            }, open => { });
            ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
        }

        private static decimal Value(Document doc, string field)
        {
            return Convert.ToDecimal(doc.GetField(field).Value);
        }

        private static bool Same(Bitmap a, Bitmap b)
        {
            for (int y = 0; y < a.Height; y += 2)
                for (int x = 0; x < a.Width; x += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        #endregion

        [Fact]
        public void NewPit37SetWithPitOAndSlipShowsFourTabs()
        {
            FormMain form = TestProgram.NewFormMain();

            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "PIT_O_Document", 1, "Przelew_Document", 1);

            Assert.Equal(new[] { "PIT-37", "PIT-O", "Blankiet przelewu", "Asysta" }, TestProgram.Tabs(form));
            Document pit37 = form.m_documents.GetMasterDocument();
            Assert.Equal(2, Document.GetChildDocuments(pit37, DocType.PIT_O_Document).Count + Document.GetChildDocuments(pit37, DocType.Przelew_Document).Count);
        }

        [Fact]
        public void AddFormAddsOnePitDAndThenOffersNoMore()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            decimal maximum = -1;

            TestProgram.Click(form, "addDocumentToolStripMenuItem_ItemClick", dlg =>
            {
                ((NumericUpDown)TestProgram.Find(dlg, "PIT_D_Document")).Value = 1;
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });
            TestProgram.Click(form, "addDocumentToolStripMenuItem_ItemClick", dlg =>
            {
                maximum = ((NumericUpDown)TestProgram.Find(dlg, "PIT_D_Document")).Maximum;
                dlg.DialogResult = DialogResult.Cancel;
            });

            Assert.Equal(1, form.m_documents.GetDocumentTypeCount(DocType.PIT_D_Document));
            Assert.Contains("PIT-D", TestProgram.Tabs(form));
            Assert.Equal(0, maximum);
        }

        [Fact]
        public void SigmaCalculatorWritesTheSumOfThreeRowsAndTheTaxFollows()
        {
            Document pit37 = Pit37WithThreeRows();
            Assert.Equal(0, Value(pit37, "105"));

            List<string> messages = Sigma(pit37, "37", dlg => TypeAmountsAndOK(dlg, "30000,50", "12000", "8000,25"));

            Assert.Empty(messages);
            Assert.Equal(50000.75m, Value(pit37, "37"));
            Assert.Equal(50000.75m, Value(pit37, "39"));
            Assert.Equal(50001m, Value(pit37, "104"));
            Assert.True(Value(pit37, "105") > 0);

            // The breakdown stays with the set: the calculator opens again with its rows and sum.
            string sum = null;
            Sigma(pit37, "37", dlg => { sum = TestProgram.Find(dlg, "txtSuma").Text; dlg.DialogResult = DialogResult.Cancel; });
            Assert.Equal(50000.75m.ToString("N2"), sum);
        }

        [Fact]
        public void EmptyAmountRowIsLeftOutOfTheSum()
        {
            Document pit37 = Pit37WithThreeRows();

            Sigma(pit37, "37", dlg => TypeAmountsAndOK(dlg, "1000,50", "250", ""));

            Assert.Equal(1250.5m, Value(pit37, "37"));
        }

        [Fact]
        public void PrintOddPagesPrintsTheFirstAndThirdPage()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            Document pit37 = form.m_documents.GetMasterDocument();
            pit37.GetField("1").SetValue("44051401359");
            pit37.GetField("37").SetValue(50000.0);
            Bitmap[] all = null;
            PreviewPrintController printer = new PreviewPrintController();

            using (new TestProgram.Printer())
            {
                TestProgram.Click(form, "printToolStripMenuItem_ItemClick", dlg =>
                {
                    PrintDocument document = ((MyPrintDialog)dlg).Document;
                    all = TestProgram.Render(document);
                    ((CheckBox)TestProgram.Find(dlg, "checkBoxNieparzyste")).Checked = true;
                    document.PrintController = printer;
                    ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
                });
            }

            PreviewPageInfo[] printed = printer.GetPreviewPageInfo();
            Assert.Equal(3, all.Length);
            Assert.Equal(2, printed.Length);
            Assert.True(Same((Bitmap)printed[0].Image, all[0]));
            Assert.True(Same((Bitmap)printed[1].Image, all[2]));
            Assert.False(Same(all[1], all[2]));
        }

        [Fact]
        public void PrintPreviewShowsThePagesWithTheTypedValues()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            PageField pesel = form.m_documents.GetMasterDocument().GetField("1");
            pesel.SetValue("44051401359");
            Bitmap[] typed = null, blank = null;
            List<string> previewMessages = null;

            using (new TestProgram.Printer())
            {
                TestProgram.Click(form, "printToolStripMenuItem_ItemClick", dlg =>
                {
                    previewMessages = TestProgram.WhileModal(
                        () => TestProgram.Invoke(dlg, "btnPodglad_Click", null, EventArgs.Empty),
                        preview =>
                        {
                            if (preview == dlg)
                                return;
                            PrintDocument document = ((MyPrintPreviewDialog)preview).Document;
                            typed = TestProgram.Render(document);
                            pesel.SetValue("");
                            blank = TestProgram.Render(document);
                            preview.DialogResult = DialogResult.Cancel;
                        });
                    dlg.DialogResult = DialogResult.Cancel;
                });
            }

            Assert.Empty(previewMessages);
            Assert.Equal(3, typed.Length);
            Assert.False(Same(typed[0], blank[0]));
            Assert.True(Same(typed[1], blank[1]));
        }

        [Fact]
        public void CountTypedIntoAnAttachmentCounterMakesThatManyForms()
        {
            FormMain form = TestProgram.NewFormMain();

            TestProgram.Click(form, "newToolStripMenuItem_ItemClick", dlg =>
            {
                // As a user selects the counter's "0" and types "2": the key reaches the counter's text box.
                TextBox box = TestProgram.Find(dlg, "PIT_O_Document").Controls.OfType<TextBox>().First();
                box.SelectAll();
                TestProgram.Invoke(box, "WndProc", Message.Create(box.Handle, 0x0102 /* WM_CHAR */, (IntPtr)'2', IntPtr.Zero));
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });

            Assert.Equal(new[] { "PIT-37", "PIT-O (1z2)", "PIT-O (2z2)", "Asysta" }, TestProgram.Tabs(form));
        }
    }
}
