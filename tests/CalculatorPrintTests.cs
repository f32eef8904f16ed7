using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pity.Dialogs;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// Sets, the calculator and printing through the dialogs' own code: "Nowy zestaw" and "Dodaj formularz" (AddDocumentDialog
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
        /// the set's calculator data, as a set file brings it.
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
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            }, open => { });
        }

        /// <summary>
        /// Types cells into the calculator's new-row line as a user does (description, Tab, amount,
        /// Tab, ...), the Tab going through the editing box's own key handling; the last cell is
        /// left in editing when OK is pressed. Returns the message boxes met.
        /// </summary>
        private static List<string> TypeRowsAndOK(Form dlg, params string[] cells)
        {
            DataGridView grid = (DataGridView)TestProgram.Find(dlg, "dgvCalkulator");
            return TestProgram.WhileModal(() =>
            {
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                for (int i = 0; i < cells.Length; i++)
                {
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = cells[i];
                    if (i < cells.Length - 1)
                        TestProgram.Invoke(grid.EditingControl, "ProcessDialogKey", Keys.Tab);
                }
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            }, open => { });
        }

        /// <summary>The rows (description=amount) the calculator of the box shows when opened.</summary>
        private static List<string> Shown(Document doc, string field)
        {
            List<string> rows = new List<string>();
            Sigma(doc, field, dlg =>
            {
                foreach (DataGridViewRow row in ((DataGridView)TestProgram.Find(dlg, "dgvCalkulator")).Rows)
                    if (!row.IsNewRow)
                        rows.Add(row.Cells[0].Value + "=" + row.Cells[1].Value);
                dlg.DialogResult = DialogResult.Cancel;
            });
            return rows;
        }

        /// <summary>Answers a file dialog as a user does: the path typed as the file name, then its Save/Open button.</summary>
        private static void ChooseFile(Form dlg, string path)
        {
            foreach (Control c in dlg.Controls)
                if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                    c.Text = path;
            ((Button)dlg.AcceptButton).PerformClick();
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

        /// <summary>What a poppler tool (pdftotext, pdfinfo) prints for a PDF; empty while it cannot read it.</summary>
        internal static string Poppler(string tool, string arguments)
        {
            Process p = Process.Start(new ProcessStartInfo(tool, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode == 0 ? output : "";
        }

        /// <summary>
        /// Runs the print and waits for the PDF that the CUPS queue "PDF" (cups-pdf) writes to ~/PDF
        /// with the text on its first page; its path.
        /// </summary>
        internal static string PrintedToCupsPdf(Action print, string text)
        {
            string folder = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF")).FullName;
            string[] before = Directory.GetFiles(folder);
            print();
            string pdf = null;
            TestProgram.WaitUntil(() => (pdf = Directory.GetFiles(folder).Except(before)
                .FirstOrDefault(f => Poppler("pdftotext", "-l 1 \"" + f + "\" -").Contains(text))) != null, 60);
            Assert.NotNull(pdf);
            return pdf;
        }

        /// <summary>The width in inches at which the page's first picture is drawn (pixels over pixels per inch).</summary>
        internal static double PictureInches(string pdf, int page)
        {
            string[] picture = Poppler("pdfimages", String.Format("-f {0} -l {0} -list \"{1}\"", page, pdf)).Split('\n')[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return double.Parse(picture[3]) / double.Parse(picture[12]);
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
            // PIT-2K raised next to the PIT-D the set already has, which asks for no second PIT-D.
            List<string> messages = TestProgram.Click(form, "addDocumentToolStripMenuItem_ItemClick", dlg =>
            {
                ((NumericUpDown)TestProgram.Find(dlg, "PIT_2K_Document")).Value = 1;
                maximum = ((NumericUpDown)TestProgram.Find(dlg, "PIT_D_Document")).Maximum;
                dlg.DialogResult = DialogResult.Cancel;
            });

            Assert.Empty(messages);
            Assert.Equal(1, form.m_documents.GetDocumentTypeCount(DocType.PIT_D_Document));
            Assert.Contains("PIT-D", TestProgram.Tabs(form));
            Assert.Equal(0, maximum);
        }

        [Fact]
        public void RowsTypedIntoSigmaGiveTheBoxTheirSumAndComeBackAfterSaveAndOpen()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            Document pit37 = form.m_documents.GetMasterDocument();
            List<string> boxes = new List<string>();
            string[] rows = { "premia=1000", "nagroda=150", "bonus=50" };

            boxes.AddRange(Sigma(pit37, "41", dlg => boxes.AddRange(TypeRowsAndOK(dlg, "premia", "1000", "nagroda", "150", "bonus", "50"))));

            Assert.Empty(boxes);
            Assert.Equal(1200m, Value(pit37, "41"));
            // The advances (119) follow, and with no tax due all of it is overpaid (121).
            Assert.Equal(1200m, Value(pit37, "119"));
            Assert.Equal(1200m, Value(pit37, "121"));
            Assert.Equal(rows, Shown(pit37, "41"));

            // "Zapisz jako..." and "Otwórz..." in a new main window: the rows come back with the set.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pity-sigma-" + Guid.NewGuid().ToString("N") + ".xml");
            using (TestProgram.KeepDataFolder())
            {
                TestProgram.Click(form, "saveAsToolStripMenuItem_ItemClick", dlg => ChooseFile(dlg, path));
                FormMain fresh = TestProgram.NewFormMain();
                TestProgram.Click(fresh, "openToolStripMenuItem_ItemClick", dlg => ChooseFile(dlg, path));
                System.IO.File.Delete(path);

                Assert.Equal(rows, Shown(fresh.m_documents.GetMasterDocument(), "41"));
            }
        }

        [Fact]
        public void PrintDialogTakesTheDefaultPrinterWhenTheSavedOneIsGone()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            string saved = Properties.Settings.Default.DefaultPrinterName;
            object chosen = null;
            Properties.Settings.Default.DefaultPrinterName = "Usunięta";

            try
            {
                using (new TestProgram.Printer())
                {
                    TestProgram.Click(form, "printToolStripMenuItem_ItemClick", dlg =>
                    {
                        chosen = ((ComboBox)TestProgram.Find(dlg, "comboBoxDrukarki")).SelectedItem;
                        dlg.DialogResult = DialogResult.Cancel;
                    });
                }
            }
            finally
            {
                Properties.Settings.Default.DefaultPrinterName = saved;
            }

            Assert.Equal("Pity", chosen);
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
        public void PrintOnCupsPdfQueueKeepsTheRightColumnOnAnA4Page()
        {
            // A printer as a user has one: the CUPS queue "PDF" of cups-pdf, which writes to ~/PDF.
            Assert.Contains("PDF", PrinterSettings.InstalledPrinters.Cast<string>());
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "PIT_O_Document", 1);
            Document pit37 = form.m_documents.GetMasterDocument();
            pit37.GetField("1").SetValue("44051401359");
            pit37.GetField("37").SetValue(50000.0);
            pit37.GetField("41").SetValue(1000.0);
            // The printer last chosen in the print dialog is the one it offers.
            string printer = Properties.Settings.Default.DefaultPrinterName;
            Properties.Settings.Default.DefaultPrinterName = "PDF";

            string pdf = PrintedToCupsPdf(() =>
            {
                TestProgram.Click(form, "printToolStripMenuItem_ItemClick", dlg => ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick());
                Properties.Settings.Default.DefaultPrinterName = printer;
                Properties.Settings.Default.Save();
            }, "44051401359");

            string page2 = Poppler("pdftotext", "-f 2 -l 2 -bbox \"" + pdf + "\" -"), info = Poppler("pdfinfo", "\"" + pdf + "\"");
            double pictureInches = PictureInches(pdf, 2);
            File.Delete(pdf);
            // Box 41 ("1 000") ends near the right edge of page 2, which is A4, 595 points wide.
            Match box41 = Regex.Match(page2, "xMax=\"([0-9.]+)\"[^>]*>000<");
            Assert.True(box41.Success, "box 41 is not on page 2");
            Assert.InRange(double.Parse(box41.Groups[1].Value, CultureInfo.InvariantCulture), 500, 595);
            Assert.Contains("(A4)", info);
            // The form's picture of page 2 is drawn 7.93 inches wide (pixels / pixels per inch).
            Assert.InRange(pictureInches, 7.8, 8.1);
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
