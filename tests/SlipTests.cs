/*
 * Drives the main form and its dialogs the way a user would, through TestProgram helpers. Each
 * test then checks what an action leaves behind: the document set, the tab strip, the error count,
 * the taxpayer register or the saved file. Every test builds its own FormMain and set through
 * TestProgram.NewFormMain and NewSet, so no state passes from one test to the next. Tests that
 * save wrap Save in TestProgram.KeepDataFolder and delete the file they wrote to the temp folder
 * afterwards.
 */
using System.Windows.Forms;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The correction box adding ORD-ZU, the set check's count of errors, a joint set registering
    /// both spouses and the joint filing's PIT-ZG counters.
    /// </summary>
    public class SlipTests
    {
        [Fact]
        public void CorrectionBoxAddsAndRemovesOrdZu()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            Document pit37 = form.m_documents.GetMasterDocument();
            // The master is shown in the item view before any of its boxes are clicked.
            form.m_docItemView.SetDocument(pit37);

            // Checking box 10.2 must add an ORD-ZU tab, and checking 10.1 afterwards must remove
            // it, so one set covers both directions.
            TestProgram.ClickBox(pit37, "10.2");
            Assert.Contains("ORD-ZU", TestProgram.Tabs(form));

            TestProgram.ClickBox(pit37, "10.1");
            Assert.DoesNotContain("ORD-ZU", TestProgram.Tabs(form));
        }

        [Fact]
        public void SetCheckCountsTheWrongPesel()
        {
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);
            // Field 1 gets a value that the set check must reject; the test needs at least one
            // error but not an exact count.
            form.m_documents.GetMasterDocument().GetField("1").SetValue("44051401358");

            // Click runs the named menu handler by name and returns the messages it showed.
            var messages = TestProgram.Click(form, "checkZeznanieToolStripMenuItem_ItemClick");

            int count = form.m_docItemView.GetErrorsCount();
            Assert.True(count >= 1);
            // The message must carry the same number the item view reports, followed by a newline;
            // joining the messages with '|' lets one Contains search all of them.
            Assert.Contains("Znaleziono błędów: " + count + "\n", string.Join("|", messages));
        }

        [Fact]
        public void JointSetRegistersBothSpouses()
        {
            FormMain form = TestProgram.NewFormMain();
            // Naming the joint-filing radio button gives the master one field per spouse, 1 and 2.
            TestProgram.NewSet(form, DocType.PIT_36_Document, "m_radioButtonWspolnie");
            Document pit36 = form.m_documents.GetMasterDocument();
            pit36.GetField("1").SetValue("44051401359");
            pit36.GetField("2").SetValue("02070803628");
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pity-joint-test.xml");

            // Save also records the set in Podatnicy.xml, which is read back inside the same
            // KeepDataFolder scope.
            using (TestProgram.KeepDataFolder())
            {
                form.m_documents.Save(path);

                var ds = new Datasets.DataSetPodatnik();
                DataSetFile.ReadData(ds, "Podatnicy.xml");
                // Two Zeznanie rows carrying this exact path are expected, one per spouse; the
                // path goes inside quotes in the Select filter.
                Assert.Equal(2, ds.Zeznanie.Select("Path = '" + path + "'").Length);
            }
            // The temp file is removed only after the data-folder scope has ended.
            System.IO.File.Delete(path);
        }

        [Fact]
        public void JointDialogOffersOnePitZgCounterPerPerson()
        {
            // The dialog is built on an empty Documents with no FormMain behind it.
            var dlg = new Dialogs.AddDocumentDialog(new Documents());
            ((ComboBox)TestProgram.Find(dlg, "m_comboBox")).SelectedItem = DocType.PIT_36_Document;
            ((RadioButton)TestProgram.Find(dlg, "m_radioButtonWspolnie")).PerformClick();

            // Only NumericUpDown controls named PIT_ZG_Document are counted, so other controls in
            // the panel cannot inflate the count of 2.
            int counters = 0;
            foreach (Control c in TestProgram.Find(dlg, "m_panel").Controls)
                if (c is NumericUpDown && c.Name == "PIT_ZG_Document")
                    counters++;
            Assert.Equal(2, counters);
        }

        [Fact]
        public void OfficePickedWithTheBoxButtonStaysAndReachesSlipAndSet()
        {
            FormMain form = TestProgram.NewFormMain();
            // The extra arguments add one Przelew_Document to the set, and the office choice is
            // expected to fill it.
            TestProgram.NewSet(form, DocType.PIT_37_Document, null, "Przelew_Document", 1);
            form.Show();
            Document pit37 = form.m_documents.GetMasterDocument();
            pit37.GetField("1").SetValue("44051401359");
            form.m_docItemView.SetDocument(pit37);
            // ClickBox returns the clicked PageField; its panel holds a button also named 9, which
            // opens the office dialog.
            PageField box = TestProgram.ClickBox(pit37, "9");
            Button button = (Button)TestProgram.Find(box.Panel, "9");

            // WhileModal performs the click and answers the modal dialog it opens: it types a
            // search, selects the first listed office and presses OK.
            TestProgram.WhileModal(() => button.PerformClick(), dlg =>
            {
                TestProgram.Get<TextBox>(dlg, "textBoxSzukaj").Text = "krzyki";
                TestProgram.Get<ListView>(dlg, "listViewUrzedy").Items[0].Selected = true;
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });
            // A click elsewhere on the page commits whatever box is being edited.
            box.Panel.PerformClick();

            Assert.Equal("URZĄD SKARBOWY WROCŁAW-KRZYKI", box.Value);
            Document przelew = form.m_documents.GetFirstDocument(DocType.Przelew_Document);
            // Picking the office must also fill field 3 of the transfer document, not only the
            // box.
            Assert.Equal("45101016740000022422230000", przelew.GetField("3").Value);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pity-office-test.xml");
            using (TestProgram.KeepDataFolder())
                form.m_documents.Save(path);
            // The saved file must contain the office name, which shows the choice reached the set
            // and not just the box on screen.
            Assert.Contains("URZĄD SKARBOWY WROCŁAW-KRZYKI", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
            form.Hide();
        }
    }
}
