/*
 * Drives e-Deklaracje sending, UPO download, UPO preview and printing, and the send history
 * through EdekDialog's private click handlers. Each test gets its own gateway process, started on
 * a free local port, and the TestGate_URL setting is pointed at it. The constructor records the
 * setting, whether the eDeklaracje folder existed and the handle from TestProgram.KeepDataFolder.
 * Dispose undoes each of these, and also closes every dialog and the gateway. The helpers chain
 * together: NewPit28Set builds the set, Open shows the dialog over it, Click runs a handler and
 * waits for the background worker to finish, and Send enters the amount, clicks send and returns
 * the single history row. The last theory skips the dialog and calls eSender directly with a
 * recording IEdekGui.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using edek;
using Pity.Controls;
using Pity.Dialogs;
using Pity.eDek;
using Pity.Properties;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// e-Deklaracje through EdekDialog's own handlers and eSender, against the stand-in
    /// gateway (stubs/Gateway) started on a free port for each test.
    /// </summary>
    public class EdekTests : IDisposable
    {
        /// <summary>
        /// Dispose kills it if it is still running, then waits for it to exit and disposes it.
        /// </summary>
        private readonly Process m_gateway;
        private readonly IDisposable m_data;
        private readonly string m_edekFolder = Path.Combine(Document.GetPathToSoftware(), "eDeklaracje");
        /// <summary>
        /// Lets Dispose delete the eDeklaracje folder only when a test created it, so a folder that
        /// already existed stays untouched.
        /// </summary>
        private readonly bool m_edekFolderExisted;
        /// <summary>
        /// The setting's previous value, which Dispose writes back. It is typed as object because
        /// it is read through the settings indexer.
        /// </summary>
        private readonly object m_gateUrl;
        /// <summary>
        /// Every dialog made by Open goes here, so Dispose frees it even when the test failed
        /// before closing it.
        /// </summary>
        private readonly List<EdekDialog> m_dialogs = new List<EdekDialog>();

        public EdekTests()
        {
            TestProgram.Setup();
            m_data = TestProgram.KeepDataFolder();
            // The file is removed so each test starts with an empty Deklaracje table. Send's check
            // for exactly one row and the reload in History_SurvivesClosingTheDialog both depend
            // on this.
            File.Delete(Path.Combine(Path.Combine(Document.GetPathToSoftware(), "Data"), "eDeklaracje.xml"));
            m_edekFolderExisted = Directory.Exists(m_edekFolder);

            string prefix = String.Format("http://127.0.0.1:{0}/uslugi/dokumenty/", TestProgram.FreePort());
            m_gateUrl = Settings.Default["TestGate_URL"];
            Settings.Default["TestGate_URL"] = prefix.TrimEnd('/');

            string exe = Path.Combine(Document.GetPathToSoftware(), "Gateway.exe");
            // Under Mono the executable is not started directly: "mono" is the program and the
            // quoted exe path is its first argument, so a path with spaces stays one argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + prefix);
            start.UseShellExecute = false;
            // Redirected so the constructor can read the gateway's first line as a readiness
            // signal before any test sends a request.
            start.RedirectStandardOutput = true;
            m_gateway = Process.Start(start);
            // Blocks until the gateway prints its first line, or returns null if it exits first.
            // Anything other than "Listening on" stops the test before it starts.
            string line = m_gateway.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("Listening on"))
            {
                m_gateway.Kill();
                throw new InvalidOperationException("The gateway did not start: " + line);
            }
            // Its log of each request is not read; it is drained so the gateway never blocks.
            m_gateway.StandardOutput.ReadToEndAsync();
        }

        public void Dispose()
        {
            // Dialogs are disposed before the gateway is killed and the setting restored, so
            // nothing still holding the dialog sees the old URL.
            foreach (EdekDialog dlg in m_dialogs)
                dlg.Dispose();
            if (!m_gateway.HasExited)
                m_gateway.Kill();
            m_gateway.WaitForExit();
            m_gateway.Dispose();
            Settings.Default["TestGate_URL"] = m_gateUrl;
            // Removed recursively together with any sent files and UPOs the test wrote into it.
            if (!m_edekFolderExisted && Directory.Exists(m_edekFolder))
                Directory.Delete(m_edekFolder, true);
            // Released last, after the folder cleanup above.
            m_data.Dispose();
        }

        #region Helpers
        /// <summary>A PIT-28 set with the taxpayer's identity, year and tax office.</summary>
        private static Documents NewPit28Set()
        {
            Documents docs = new Documents();
            Document pit = docs.AddDocument(true, DocType.PIT_28_Document, true);
            // Box "1" holds the number that PobierzUpo_SavesUpoAndShowsItReceived later expects to
            // see as NIP1 in the UPO.
            pit.GetField("1").SetValue("1234563218");
            // Name gets "KOWALSKI" and Surname gets "JAN". The title test expects "JAN KOWALSKI
            // ...", so the title puts Surname before Name.
            pit.GetTagField("Podatnik.Name").SetValue("KOWALSKI");
            pit.GetTagField("Podatnik.Surname").SetValue("JAN");
            pit.GetTagField("Podatnik.BirdthDate").SetValue("05-03-1970");
            // Box "4" supplies the year that follows the names in the history title.
            pit.GetField("4").SetValue("2011");
            pit.GetField("5").SetValue("URZĄD SKARBOWY WROCŁAW-KRZYKI");
            return docs;
        }

        /// <summary>EdekDialog opened over the set (its test-gateway notice answered), shown non-modally.</summary>
        private EdekDialog Open(Documents docs)
        {
            EdekDialog dlg = null;
            // The constructor raises a modal notice, so it runs inside WhileModal, which answers
            // the notice and lets construction finish.
            TestProgram.WhileModal(() => dlg = new EdekDialog());
            m_dialogs.Add(dlg);
            // With null, no set is assigned. History_SurvivesClosingTheDialog opens the dialog
            // this way to see only what was saved.
            if (docs != null)
                dlg.Documents = docs;
            // Shown non-modally so the test keeps control and can invoke handlers on it directly.
            dlg.Show();
            return dlg;
        }

        /// <summary>
        /// Runs a button's Click handler as a click does and waits for the worker it starts,
        /// through to the completion handler; returns the message boxes shown.
        /// </summary>
        private static List<string> Click(EdekDialog dlg, string handler)
        {
            // The worker is fetched by its field name. The send and UPO handlers start it and
            // return before it finishes.
            BackgroundWorker worker = TestProgram.Get<BackgroundWorker>(dlg, "backgroundWorker");
            bool completed = false;
            // The handler is attached before the click, so even a worker that finishes at once
            // cannot complete unseen.
            RunWorkerCompletedEventHandler done = (s, e) => completed = true;
            worker.RunWorkerCompleted += done;
            try
            {
                return TestProgram.WhileModal(() =>
                {
                    TestProgram.Invoke(dlg, handler, null, EventArgs.Empty);
                    // Polls until the completion handler has run or the limit passes. The Assert
                    // after it fails the test on a timeout.
                    TestProgram.WaitUntil(() => completed, 60);
                    Assert.True(completed);
                });
            }
            finally
            {
                // Detached in finally, because PobierzUpo_SavesUpoAndShowsItReceived clicks the
                // same dialog twice and would otherwise stack handlers.
                worker.RunWorkerCompleted -= done;
            }
        }

        /// <summary>"Wyślij bez podpisu kwalifikowanego" with last year's amount.</summary>
        private static DataSetEdek.DeklaracjeRow Send(EdekDialog dlg, out List<string> messages)
        {
            // Typed with a decimal comma. The first test expects "12345.67" in the sent XML, so
            // the amount is written with a dot.
            TestProgram.Get<NumericTextBox>(dlg, "currencyControl").Text = "12345,67";
            messages = Click(dlg, "buttonSendEdek_Click");
            DataSetEdek data = TestProgram.Get<DataSetEdek>(dlg, "dataSetEdek");
            // Exactly one row is possible only because the constructor deleted the history file.
            Assert.Equal(1, data.Deklaracje.Rows.Count);
            return (DataSetEdek.DeklaracjeRow)data.Deklaracje.Rows[0];
        }
        #endregion

        [Fact]
        public void SendWithoutQualifiedSignature_PutsReferenceNumberAndStatusInHistory()
        {
            EdekDialog dlg = Open(NewPit28Set());
            List<string> messages;
            DataSetEdek.DeklaracjeRow row = Send(dlg, out messages);

            // The reference number must be exactly 32 lowercase hex digits.
            Assert.Matches("^[0-9a-f]{32}$", row.RefId);
            // 301 is the status the history holds right after sending.
            // PobierzUpo_SavesUpoAndShowsItReceived expects it to become 200 once the UPO is
            // fetched.
            Assert.Equal(301, row.ResultCode);
            Assert.Equal("JAN KOWALSKI 2011 PIT-28", row.DocTitle);
            // No UPO path is stored until "Pobierz UPO" is clicked.
            Assert.True(row.IsUpoPathNull());
            XmlDocument sent = new XmlDocument();
            sent.Load(row.EdecPath);
            // Kwota is looked up in the signature namespace, so an element of the same name
            // elsewhere does not match.
            Assert.Equal("12345.67", sent.GetElementsByTagName("Kwota", "http://e-deklaracje.mf.gov.pl/Repozytorium/Definicje/Podpis/")[0].InnerText);
            Assert.Contains(messages, m => m.Contains("Numer referencyjny: " + row.RefId) && m.Contains("Status: 301"));
        }

        [Fact]
        public void PobierzUpo_SavesUpoAndShowsItReceived()
        {
            EdekDialog dlg = Open(NewPit28Set());
            List<string> messages;
            DataSetEdek.DeklaracjeRow row = Send(dlg, out messages);

            // The assertions below read the same row object returned by Send, so the UPO handler
            // must update that row in place rather than add a new one.
            messages = Click(dlg, "toolStripButtonGetUpo_Click");

            Assert.Equal(200, row.ResultCode);
            Assert.Equal(DateTime.Today, row.UpoDate);
            XmlDocument upo = new XmlDocument();
            upo.Load(row.UpoPath);
            Assert.Equal(row.RefId, upo.SelectSingleNode("Potwierdzenie/NumerReferencyjny").InnerText);
            Assert.Equal("1234563218", upo.SelectSingleNode("Potwierdzenie/NIP1").InnerText);
            Assert.Contains(messages, m => m.Contains("Status: 200"));
        }

        [Fact]
        public void PodgladAndWydrukUpo_DrawTheUpoOntoItsTemplate()
        {
            EdekDialog dlg = Open(NewPit28Set());
            List<string> messages;
            DataSetEdek.DeklaracjeRow row = Send(dlg, out messages);
            // Invokes a handler without waiting for the worker. The verify and PDF handlers open a
            // dialog or message box instead.
            Action<string> click = handler => TestProgram.Invoke(dlg, handler, null, EventArgs.Empty);
            // Before any UPO is fetched, verifying only reports that there is none.
            Assert.Contains(TestProgram.WhileModal(() => click("toolStripButtonUpoVerify_Click")), m => m.Contains("Nie ma UPO dla tej deklaracji"));
            Click(dlg, "toolStripButtonGetUpo_Click");

            Bitmap preview = null;
            using (new TestProgram.Printer())
                TestProgram.WhileModal(() => click("toolStripButtonUpoVerify_Click"), form =>
                {
                    // Only the first rendered page is checked. Cancelling closes the preview so
                    // WhileModal returns.
                    preview = TestProgram.Render(((MyPrintPreviewDialog)form).Document)[0];
                    form.DialogResult = DialogResult.Cancel;
                });
            // The reference number is drawn where the template has its box; the page is blank elsewhere.
            Assert.True(Inked(preview, new Rectangle(90, 294, 250, 14)));
            // A 400×150 area lower on the page must have no dark pixel at all.
            Assert.False(Inked(preview, new Rectangle(90, 560, 400, 150)));

            // Printed to the CUPS queue "PDF" (cups-pdf, which writes to ~/PDF), the page keeps that
            // layout in hundredths of an inch: 90 is 64.8 points, 294 is 211.7, the template 8.27 inches wide.
            string pdf = CalculatorPrintTests.PrintedToCupsPdf(() =>
                TestProgram.WhileModal(() => click("toolStripButtonUpoPdf_Click"), form =>
                {
                    // The printer is chosen inside the print dialog's callback, before OK, so the
                    // job goes to the PDF queue.
                    TestProgram.Get<PrintDocument>(dlg, "document").PrinterSettings.PrinterName = "PDF";
                    form.DialogResult = DialogResult.OK;
                }), row.RefId);
            string words = CalculatorPrintTests.Poppler("pdftotext", "-bbox \"" + pdf + "\" -");
            double pictureInches = CalculatorPrintTests.PictureInches(pdf, 1);
            File.Delete(pdf);
            // Captures xMin and yMin of the word in pdftotext's bounding-box output whose text is
            // exactly the reference number.
            Match number = Regex.Match(words, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\"[^>]*>" + row.RefId + "<");
            // Accepts 60 to 70 points around the expected 64.8.
            Assert.InRange(double.Parse(number.Groups[1].Value, CultureInfo.InvariantCulture), 60, 70);
            // Accepts 205 to 220 points around the expected 211.7.
            Assert.InRange(double.Parse(number.Groups[2].Value, CultureInfo.InvariantCulture), 205, 220);
            // Accepts 8.1 to 8.4 inches around the template's 8.27.
            Assert.InRange(pictureInches, 8.1, 8.4);
        }

        /// <summary>
        /// Scans rows top to bottom and returns at the first pixel darker than brightness 0.5, so a
        /// single dark pixel counts as ink. Bottom and Right are exclusive: Rectangle(90, 294, 250,
        /// 14) covers x 90..339 and y 294..307. GetPixel throws if the area reaches outside the
        /// bitmap.
        /// </summary>
        private static bool Inked(Bitmap page, Rectangle area)
        {
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }

        [Fact]
        public void History_SurvivesClosingTheDialog()
        {
            EdekDialog dlg = Open(NewPit28Set());
            List<string> messages;
            string refId = Send(dlg, out messages).RefId;
            // Closing the first dialog forces the second one to load the history from disk rather
            // than share it in memory.
            dlg.Close();

            EdekDialog again = Open(null);

            // FindByRefId returns null when no row has that key, which the NotNull check below
            // catches.
            DataSetEdek.DeklaracjeRow row = TestProgram.Get<DataSetEdek>(again, "dataSetEdek").Deklaracje.FindByRefId(refId);
            Assert.NotNull(row);
            Assert.Equal(301, row.ResultCode);
            // The sent file must outlive the dialog that wrote it.
            Assert.True(File.Exists(row.EdecPath));
        }

        [Fact]
        public void EmptyAmount_IsRefusedAndNothingIsSent()
        {
            EdekDialog dlg = Open(NewPit28Set());
            TestProgram.Get<NumericTextBox>(dlg, "currencyControl").Text = "";

            // Invoked without the Click helper because no worker should start. WhileModal collects
            // the refusal.
            List<string> messages = TestProgram.WhileModal(() => TestProgram.Invoke(dlg, "buttonSendEdek_Click", null, EventArgs.Empty));

            Assert.Contains(messages, m => m.Contains("Należy podać kwotę z zeszłorocznego zeznania"));
            // The refusal must return before starting the worker, and must not add a history row.
            Assert.False(TestProgram.Get<BackgroundWorker>(dlg, "backgroundWorker").IsBusy);
            Assert.Equal(0, TestProgram.Get<DataSetEdek>(dlg, "dataSetEdek").Deklaracje.Rows.Count);
        }

        [Fact]
        public void EDeklaracjeMenu_ShowsOnlyItsNotice()
        {
            FormMain form = TestProgram.NewFormMain();
            try
            {
                // The main window's menu item must show its notice and open no dialog.
                List<string> messages = TestProgram.Click(form, "eDeklaracje_ItemClick");

                Assert.Single(messages);
                Assert.Contains("Ministerstwo Finansów umożliwi wysyłanie Twojej deklaracji PIT pod koniec grudnia 2011 roku.", messages[0]);
                // Checks every open form, so an EdekDialog opened behind the notice would fail the
                // test.
                foreach (Form open in Application.OpenForms)
                    Assert.IsNotType<EdekDialog>(open);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>Records what eSender reports, as the dialog would show it.</summary>
        private class Gui : IEdekGui
        {
            /// <summary>
            /// Keeps the last non-null path, so a later report without a file does not erase the
            /// sent file's path.
            /// </summary>
            public string EdekFile;
            public void DisplayResult(string refId, string msg, int code, string edekFile, string upoFile) { EdekFile = edekFile ?? EdekFile; }
            public void Progress(string message) { }
            public void DoAvi() { }
            public void DoneAvi() { }
        }

        /// <summary>
        /// PIT_28_Document numbers its boxes one lower than the schema (box 20 is position P_21,
        /// box 106 the year P_107): the boxes copied by number land on their schema positions.
        /// </summary>
        [Theory]
        [InlineData("20", "P_21")]
        [InlineData("124", "P_125")]
        public void SendDocument_WritesBoxesAtTheirSchemaPositions(string box, string position)
        {
            Documents docs = NewPit28Set();
            // Box values are doubles. The XPath below matches the text '250', so the amount is
            // written without decimals.
            docs.DocItems[0].GetField(box).SetValue(250.0);
            Gui gui = new Gui();
            eSender sender = new eSender(gui);
            sender.Kwota = 12345.67m;

            sender.SendDocument(docs);

            XmlDocument sent = new XmlDocument();
            sent.Load(gui.EdekFile);
            // Any element under PozycjeSzczegolowe whose text is exactly 250. Exactly one must
            // match, so the box must be written once and no other box may hold the same value.
            XmlNodeList written = sent.SelectNodes("//PozycjeSzczegolowe/*[text()='250']");
            Assert.Equal(1, written.Count);
            Assert.Equal(position, written[0].LocalName);
        }
    }
}
