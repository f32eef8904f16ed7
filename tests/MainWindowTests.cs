/*
 * Tests that drive FormMain's menu handlers, tiles and controls directly through TestProgram,
 * which invokes private handlers by reflection, answers modal windows and collects the texts of
 * message boxes. They check the start tab, a set's page panels, page and tab navigation, the
 * message list, deleting a form and closing the set. They also check what the program hands
 * outside itself: a URL or mailto line given to the desktop opener, PDFs written to a chosen
 * folder, and the files passed on for mailing. Each test builds its own FormMain. Environment
 * variables and files changed along the way are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The main window through FormMain and DocItemView as the program joins them: the
    /// start tab, a set's pages, page and tab navigation, the message list, "Usuń formularz",
    /// "Zamknij zestaw", "O programie...", "Eksportuj do PDF..." and "Wyślij mailem...". Questions
    /// the handlers ask (message boxes) are answered Yes/OK; the file dialog of "Czy chcesz
    /// zapisać..." is cancelled.
    /// </summary>
    public class MainWindowTests
    {
        #region Helpers
        /// <summary>A PIT-37 set whose wrong PESEL "Sprawdź zestaw" has put in the message list.</summary>
        private static FormMain CheckedSet()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            // The value goes straight into box 1 of the master PIT-37 as its field value, so the
            // check below reports it.
            form.m_documents.GetMasterDocument().GetField("1").SetValue("44051401358");
            // Running the check handler fills the message list that the message-selection and
            // clear-list tests then read.
            TestProgram.Click(form, "checkZeznanieToolStripMenuItem_ItemClick");
            return form;
        }
        #endregion

        [Fact]
        public void StartShowsStartPageWhoseSixTilesReachTheirHandlers()
        {
            FormMain form = TestProgram.NewFormMain();

            Assert.Equal(new[] { "startPage" }, TestProgram.Tabs(form));
            List<string> opened = new List<string>();
            // Each tile of the start page is clicked in the order it sits in m_start's Controls,
            // which is also the order of the expected list below.
            foreach (Control tile in TestProgram.Find(form.m_tabControlMain.TabPages[0], "m_start").Controls)
            {
                string first = null;
                // WhileModal runs the click and passes each modal window it meets to the callback.
                // Only the first window's type is recorded, and Cancel closes it so the next tile
                // starts from the start page again.
                List<string> messages = TestProgram.WhileModal(
                    () => TestProgram.Invoke(tile, "OnClick", EventArgs.Empty),
                    dlg => { first = first ?? dlg.GetType().Name; dlg.DialogResult = DialogResult.Cancel; });
                // With no dialog, any collected message means a message box was shown; otherwise
                // the tile is recorded as opening nothing.
                opened.Add(tile.Text + ": " + (first ?? (messages.Count > 0 ? "MessageBox" : "nothing")));
            }

            // Mono shows a file dialog in its own DialogForm.
            Assert.Equal(new[]
            {
                "Nowy zestaw: AddDocumentDialog", "Otwórz zestaw: DialogForm", "Kreator zestawu: MyWizardForm",
                "Ustawienia: SettingsDialog", "eDeklaracje: MessageBox", "Szukaj zestawu: SearchZeznanieDialog"
            }, opened);
        }

        [Theory]
        [InlineData(DocType.PIT_37_Document, 3)]
        public void NewSetShowsTheFirstFormPageByPage(DocType master, int pages)
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, master, null);

            Document doc = form.m_documents.GetMasterDocument();
            Control.ControlCollection panels = form.m_docItemView.View.Controls;
            Assert.Same(doc, form.m_docItemView.GetDocument());
            // One PagePanel per page, in the same order as the document's Pages.
            Assert.Equal(pages, panels.Count);
            for (int i = 0; i < pages; i++)
            {
                PagePanel panel = (PagePanel)panels[i];
                Assert.Same(doc.Pages[i], panel.Page);
                Assert.True(panel.Page.GetFieldCount() > 0);
                // Height is the width times 1.415, cut to an int: a panel 600 wide must be 849
                // high.
                Assert.Equal((int)(panel.Width * 1.415), panel.Height);
            }
        }

        [Fact]
        public void NextAndBackButtonsMoveBetweenPages()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            // Showing the form and pumping events gives the view a real layout, which the Top
            // check below needs.
            form.Show();
            Application.DoEvents();
            DocumentPanel view = form.m_docItemView.View;
            // Looks up the named toolbar item, invokes the shared navigation handler for it, and
            // returns the page number the toolbar's page box then shows.
            Func<string, object> page = button =>
            {
                object item = TestProgram.Get<object>(form, button);
                TestProgram.Invoke(form, "navigationToolStripButton_ItemClick", item, new DevExpress.XtraBars.ItemClickEventArgs((DevExpress.XtraBars.BarItem)item));
                return TestProgram.Get<DevExpress.XtraBars.BarEditItem>(form, "stronaToolStripText").EditValue;
            };

            // The next page comes to the top of the view.
            Assert.Equal(2, Convert.ToInt32(page("nextToolStripButton")));
            // The second panel's top lies within 40 pixels of the view's top, so the view has
            // scrolled to it.
            Assert.InRange(view.Controls[1].Top, 0, 40);
            Assert.Equal(3, Convert.ToInt32(page("nextToolStripButton")));
            // On the last of the three pages, "next" stays on page 3.
            Assert.Equal(3, Convert.ToInt32(page("nextToolStripButton")));
            Assert.Equal(2, Convert.ToInt32(page("backToolStripButton")));
            form.Hide();
        }

        [Fact]
        public void TabsMoveBetweenFormsKeepingTheLeftTabsPosition()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "PIT_O_Document", 1);
            DocItemView view = form.m_docItemView;

            form.m_tabControlMain.SelectedTabPageIndex = 1;
            Document pitO = form.m_documents.DocItems[1];
            Assert.Same(pitO, view.GetDocument());
            Assert.Equal(pitO.Pages.Count, view.View.Controls.Count);
            // Leaving the first tab stores a scroll position in that tab page's Tag, and it is the
            // position the view reports.
            Assert.Equal(view.GetAutoScrollPosition(), form.m_tabControlMain.TabPages[0].Tag);

            form.m_tabControlMain.SelectedTabPageIndex = 0;
            Assert.Same(form.m_documents.DocItems[0], view.GetDocument());
            // There is only one DocItemView; selecting a tab moves it into that tab page.
            Assert.Same(form.m_tabControlMain.TabPages[0], view.Parent);
        }

        [Fact]
        public void SelectedMessageLeadsToItsBoxOnItsForm()
        {
            FormMain form = CheckedSet();
            Document pit37 = form.m_documents.GetMasterDocument();
            // The view is moved off PIT-37 first, so selecting the message has to bring PIT-37
            // back into the view.
            form.m_tabControlMain.SelectedTabPageIndex = 1;
            ListView list = form.m_docItemView.MessagesView;
            list.CreateControl();
            // Reading Handle forces the window to exist, since Mono's ListView reports its
            // selection only once it does.
            IntPtr handle = list.Handle;

            // Each message carries its field in Tag; selecting box 1's message is what triggers
            // the move to that box.
            foreach (ListViewItem item in list.Items)
                if (item.Tag == pit37.GetField("1"))
                    item.Selected = true;

            int pageIndex, fieldIndex;
            Assert.Same(pit37, form.m_docItemView.GetDocument());
            // FindEditField gives the page and index of the box being edited, which must be box 1.
            Assert.True(pit37.FindEditField(out pageIndex, out fieldIndex));
            Assert.Same(pit37.GetField("1"), pit37.Pages[pageIndex].GetField(fieldIndex));
        }

        [Fact]
        public void ClearErrorListEmptiesTheMessages()
        {
            FormMain form = CheckedSet();

            // This handler clears the list, so both the items and the error count fall to zero.
            TestProgram.Click(form, "barButtonItem1_ItemClick");

            Assert.Empty(form.m_docItemView.MessagesView.Items);
            Assert.Equal(0, form.m_docItemView.GetErrorsCount());
        }

        [Fact]
        public void DeleteFormRemovesTheShownFormAndItsTab()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "PIT_O_Document", 1);
            int index = form.m_documents.DocItems.FindIndex(d => d is PIT_O_Document);
            form.m_tabControlMain.SelectedTabPageIndex = index;
            string title = form.m_documents.DocItems[index].GetTitle();
            int count = form.m_documents.GetDocumentCount();

            // Click returns the texts of the message boxes it answered; the deletion asks a
            // question first.
            List<string> messages = TestProgram.Click(form, "deleteDocumentToolStripMenuItem_ItemClick");

            // The texts are joined so that one substring check covers them all.
            Assert.Contains("Czy rzeczywiście chcesz usunąć bieżący dokument?", string.Join("|", messages));
            Assert.Equal(count - 1, form.m_documents.GetDocumentCount());
            Assert.DoesNotContain(form.m_documents.DocItems, d => d is PIT_O_Document);
            Assert.DoesNotContain(title, TestProgram.Tabs(form));
        }

        [Fact]
        public void CloseSetGoesBackToTheStartPage()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);

            TestProgram.Click(form, "closeToolStripMenuItem_ItemClick");

            Assert.Equal(0, form.m_documents.GetDocumentCount());
            Assert.Equal(new[] { "startPage" }, TestProgram.Tabs(form));
        }

        /// <summary>
        /// Runs a click with an xdg-open of the test's own first on PATH, which writes its
        /// arguments to a file; returns the click's messages and the arguments it was handed.
        /// </summary>
        private static string[] Opened(Func<List<string>> click, out List<string> messages)
        {
            // A fresh folder per call, named by a new Guid, so calls never share the script or its
            // output.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            string script = System.IO.Path.Combine(dir, "xdg-open");
            System.IO.Directory.CreateDirectory(dir);
            // The script prints its arguments one per line into a .tmp file beside itself ($0),
            // then renames it to .args. The test's wait therefore never reads a half-written file.
            System.IO.File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.args\"\n");
            // Without the execute bit the script would not run in place of the desktop's opener.
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH, with the Unix ':' separator, makes this xdg-open
            // the one that is found.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                messages = click();
                // The opener can run after the click returns, so this polls for the .args file,
                // with 10 as the limit passed to WaitUntil.
                TestProgram.WaitUntil(() => System.IO.File.Exists(script + ".args"), 10);
                // If the file never appears, an empty array is returned and the caller's equality
                // assertion fails showing nothing was opened.
                return System.IO.File.Exists(script + ".args") ? System.IO.File.ReadAllLines(script + ".args") : new string[0];
            }
            finally
            {
                // PATH is restored and the folder removed even if the click throws.
                Environment.SetEnvironmentVariable("PATH", path);
                System.IO.Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HelpOnLineHandsTheHelpUrlToTheDesktopsOpener()
        {
            List<string> messages;
            // The opener must get exactly one argument, the help URL from the settings, and no
            // message box may appear.
            Assert.Equal(new[] { Properties.Settings.Default.HelpOnline_URL }, Opened(() => TestProgram.Click(TestProgram.NewFormMain(), "helpOnLineToolStripMenuItem_ItemClick"), out messages));
            Assert.Empty(messages);
        }

        [Fact]
        public void ReportProblemHandsAMailtoWithTitleAndVersionToTheDesktopsOpener()
        {
            List<string> messages;
            // Title and version are escaped with Uri.EscapeDataString, so a space becomes %20; the
            // body is left empty.
            string subject = Uri.EscapeDataString(AboutBox.AssemblyTitle + " " + Utility.RegistryInfo.GetVersion());
            Assert.Equal(new[] { "mailto:serwis@helpdesk.example?subject=" + subject + "&body=" }, Opened(() => TestProgram.Click(TestProgram.NewFormMain(), "zgłosProblemToolStripMenuItem_ItemClick"), out messages));
            Assert.Empty(messages);
        }

        [Fact]
        public void LogoClicksHandTheEditionsPageToTheDesktopsOpener()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            string url = OppSettings.GetCompanyUrl();
            Assert.NotEmpty(url);
            List<string> messages;

            // Both logos, the document view's and the assistant's, must hand over the same page.
            foreach (Control logo in new Control[] { form.m_docItemView.Picture, form.m_assistant.Picture })
            {
                // No answering callback is passed; any message box shown would appear in messages
                // and fail the next assertion.
                Assert.Equal(new[] { url }, Opened(() => TestProgram.WhileModal(() => TestProgram.Invoke(logo, "OnClick", EventArgs.Empty)), out messages));
                Assert.Empty(messages);
            }
        }

        [Fact]
        public void AboutBoxShowsTheProgramsTitleAndVersion()
        {
            FormMain form = TestProgram.NewFormMain();
            string title = null, version = null;

            // The labels are read while the box is modal, and OK then closes it.
            TestProgram.Click(form, "aboutBoxToolStripMenuItem_ItemClick", dlg =>
            {
                title = TestProgram.Find(dlg, "labelTitle").Text;
                version = TestProgram.Find(dlg, "labelVersion").Text;
                dlg.DialogResult = DialogResult.OK;
            });

            Assert.Equal("Pity", title);
            Assert.Equal("Wersja " + typeof(FormMain).Assembly.GetName().Version, version);
        }

        /// <summary>A PIT-37 set with PIT-O whose PESEL and income are typed into PIT-37's boxes.</summary>
        private static FormMain TypedSet()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "PIT_O_Document", 1);
            // Each pair is a box number and the text typed into it: box 1 gets a PESEL and box 37
            // an income.
            foreach (string[] typed in new[] { new[] { "1", "44051401359" }, new[] { "37", "50000" } })
            {
                // ClickBox opens the box's edit control, the text goes into it, and EditField
                // commits it to the field the export later reads.
                PageField pf = TestProgram.ClickBox(form.m_documents.GetMasterDocument(), typed[0]);
                pf.EditControl.Text = typed[1];
                pf.Panel.EditField(-1, pf);
            }
            return form;
        }

        /// <summary>
        /// The strings a PDF's pages draw, one a line, read back through the fonts' ToUnicode maps
        /// (PDFsharp maps each glyph by a range of one).
        /// </summary>
        private static string PdfText(string path)
        {
            StringBuilder text = new StringBuilder();
            foreach (PdfPage page in PdfReader.Open(path, PdfDocumentOpenMode.Import).Pages)
            {
                // The glyph map is rebuilt for each page, since the fonts come from that page's
                // own resources.
                Dictionary<string, char> glyphs = new Dictionary<string, char>();
                PdfDictionary fonts = page.Resources.Elements.GetDictionary("/Font");
                foreach (string font in fonts.Elements.Keys)
                {
                    byte[] map = fonts.Elements.GetDictionary(font).Elements.GetDictionary("/ToUnicode").Stream.UnfilteredValue;
                    // Matches ToUnicode entries whose start code equals their end code (the \1
                    // backreference) and maps that four-hex-digit code to the Unicode character.
                    foreach (Match m in Regex.Matches(Encoding.ASCII.GetString(map), "<(\\w{4})><\\1><(\\w{4})>"))
                        glyphs[m.Groups[1].Value] = (char)Convert.ToInt32(m.Groups[2].Value, 16);
                }
                // All of the page's content streams are joined into one and read as ASCII text.
                string content = Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue);
                // Each hex string drawn with Tj is one drawn string. "<0012 0034> Tj" loses its
                // spaces to 00120034, is read in steps of four as 0012 and 0034, and yields two
                // characters and a newline.
                foreach (Match shown in Regex.Matches(content, "<([0-9A-F\\s]*)> Tj"))
                {
                    string hex = Regex.Replace(shown.Groups[1].Value, "\\s", "");
                    for (int i = 0; i < hex.Length; i += 4)
                        text.Append(glyphs[hex.Substring(i, 4)]);
                    text.Append('\n');
                }
            }
            return text.ToString();
        }

        [Fact]
        public void ExportToPdfWritesEachFormAsAPdfNamedByItsTitleHoldingItsValues()
        {
            FormMain form = TypedSet();
            // A unique folder under the temp path, so the listing below holds only this export's
            // files.
            string folder = Path.Combine(Path.GetTempPath(), "pity-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Mono's folder dialog: the folder is chosen and its OK pressed.
                List<string> messages = TestProgram.Click(form, "exportToPdfToolStripMenuItem_ItemClick", dlg =>
                {
                    ((FolderBrowserDialog)TestProgram.Get<CommonDialog>(dlg, "owner")).SelectedPath = folder;
                    // Mono's folder dialog is answered by setting SelectedPath on the
                    // FolderBrowserDialog held in its owner field, then clicking its OK button.
                    foreach (Control c in dlg.Controls)
                        if (c is Button && c.Text == "OK")
                            ((Button)c).PerformClick();
                });

                // Exactly one message is expected, the success notice.
                Assert.Contains("Zakończono pomyślnie.", Assert.Single(messages));
                Assert.Equal(new[] { "PIT-37.pdf", "PIT-O.pdf" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
                string pit37 = PdfText(Path.Combine(folder, "PIT-37.pdf"));
                Assert.Contains("44051401359\n", pit37);
                // The expected amount uses the current culture's N2 format, e.g. 50,000.00 under
                // en-US.
                Assert.Contains(50000m.ToString("N2") + "\n", pit37);
            }
            finally
            {
                // The export folder is removed whether or not the assertions pass.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SendMailHandsTheExportedPdfsToMailToAndThenDeletesThem()
        {
            FormMain form = TypedSet();
            // A file of the user's with a form's title, in the documents folder.
            string own = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PIT-37.pdf");
            // A PIT-37.pdf is created in the documents folder if none is there. Its contents are
            // kept so the test can show the mailing did not write over it.
            bool ownExisted = File.Exists(own);
            if (!ownExisted)
                File.WriteAllText(own, "own");
            string before = File.ReadAllText(own);
            string log = Path.GetTempFileName();
            // The log path is passed through PITY_MAIL_LOG; the list written there is read back
            // after the click.
            Environment.SetEnvironmentVariable("PITY_MAIL_LOG", log);
            try
            {
                List<string> messages = TestProgram.Click(form, "sendMailToolStripMenuItem_ItemClick");

                // The stand-in logs the list it was given and any file in it that it could not open.
                Assert.Empty(messages);
                // The log holds ';'-separated paths ending in a newline; trimming and
                // RemoveEmptyEntries drop the empty tail.
                string[] pdfs = File.ReadAllText(log).TrimEnd('\n').Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(new[] { "PIT-37.pdf", "PIT-O.pdf" }, pdfs.Select(Path.GetFileName));
                // Neither exported PDF may still exist once the mailing step is done.
                Assert.False(File.Exists(pdfs[0]) || File.Exists(pdfs[1]));
                // The user's file of the same name must be unchanged, so the exported PDFs were
                // written elsewhere.
                Assert.Equal(before, File.ReadAllText(own));
            }
            finally
            {
                // The variable and the log are cleared, and the documents-folder file is deleted
                // only if this test created it.
                Environment.SetEnvironmentVariable("PITY_MAIL_LOG", null);
                File.Delete(log);
                if (!ownExisted)
                    File.Delete(own);
            }
        }
    }
}
