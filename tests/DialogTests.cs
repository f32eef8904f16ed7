using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Pity.Controls;
using Pity.Datasets;
using Pity.Dialogs;
using Pity.Options;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The dialogs, driven through their own code without ShowDialog: Open as OnLoad
    /// runs it, the controls set as a user sets them, OK through BaseDialog's button handler
    /// ("Wstaw dane małżonka" through FormMain's handler, which shows the register).
    /// Podatnicy.xml (Data folder) and appData.xml live in the tests' bin folder; they are put
    /// back as they were after each test (the Data folder by TestProgram.KeepDataFolder).
    /// </summary>
    public class DialogTests : IDisposable
    {
        private static readonly string Soft = Document.GetPathToSoftware();
        private static readonly string Register = Path.Combine(Path.Combine(Soft, "Data"), "Podatnicy.xml");
        private static readonly string AppData = Path.Combine(Soft, "appData.xml");
        /// <summary>Files the jobs write, deleted before each test.</summary>
        private static readonly string[] Written = { Register, AppData, Path.Combine(Path.Combine(Soft, "Data"), "AutoComplete.xml") };
        private readonly IDisposable m_data;
        private readonly string m_appData;
        private readonly string m_setPath = Path.Combine(Soft, "dialogtests_zestaw.xml");

        public DialogTests()
        {
            TestProgram.Setup();
            m_data = TestProgram.KeepDataFolder();
            m_appData = File.Exists(AppData) ? File.ReadAllText(AppData) : null;
            foreach (string file in Written)
                File.Delete(file);
        }

        public void Dispose()
        {
            if (m_appData == null)
                File.Delete(AppData);
            else
                File.WriteAllText(AppData, m_appData);
            m_data.Dispose();
            File.Delete(m_setPath);
        }

        #region Helpers
        /// <summary>What OnLoad does when the dialog is shown.</summary>
        private static void Open(BaseDialog dlg)
        {
            TestProgram.Invoke(dlg, "Open");
        }

        /// <summary>
        /// The list's window, as showing the dialog makes it: Mono's ListView reports its
        /// selection only once the window exists.
        /// </summary>
        private static ListView Shown(ListView list)
        {
            list.CreateControl();
            IntPtr handle = list.Handle;
            return list;
        }

        /// <summary>The OK button's own handler.</summary>
        private static void ClickOK(BaseDialog dlg)
        {
            TestProgram.Invoke(dlg, "buttonOK_Click", dlg, EventArgs.Empty);
        }

        private static DataSetPodatnik ReadRegister()
        {
            DataSetPodatnik ds = new DataSetPodatnik();
            DataSetFile.ReadData(ds, "Podatnicy.xml");
            return ds;
        }

        /// <summary>A register with one person (no NIP) and, optionally, one saved set.</summary>
        private static void WriteRegister(bool withSet)
        {
            DataSetPodatnik ds = new DataSetPodatnik();
            ds.Podatnik.LoadDataRow(new object[] { "Kowalski", "Jan", "01-02-1960", null, "60020112345" }, true);
            if (withSet)
            {
                DataSetPodatnik.ZeznanieRow z = ds.Zeznanie.NewZeznanieRow();
                z.Pesel = "60020112345"; z.Nip = ""; z.Path = "x.xml"; z.Name = "Pity - Kowalski"; z.Year = "2010"; z.Korekta = false;
                ds.Zeznanie.AddZeznanieRow(z);
            }
            DataSetFile.WriteData(ds, "Podatnicy.xml");
        }

        /// <summary>
        /// The register opened as ShowPreviewDialog opens it (preview mode, then ShowDialog), and
        /// OK pressed on the current row.
        /// </summary>
        private static DataSetPodatnik.PodatnikRow PickInPreview()
        {
            FormPodatnik dlg = new FormPodatnik();
            typeof(FormPodatnik).GetField("m_bPreview", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, true);
            // Showing the dialog makes the grid's window, which makes its first row current.
            IntPtr handle = TestProgram.Get<DataGridView>(dlg, "dataGridViewPodatnik").Handle;
            ClickOK(dlg);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            return dlg.GetPodatnikRow();
        }

        private static DataSetPodatnik.PodatnikRow NewRow(string name, string pesel)
        {
            DataSetPodatnik ds = new DataSetPodatnik();
            return (DataSetPodatnik.PodatnikRow)ds.Podatnik.LoadDataRow(new object[] { name, "Jan", "01-02-1960", null, pesel }, true);
        }

        /// <summary>A PIT-37 set with its payment slip, joined as AddDocumentDialog.Compute joins them.</summary>
        private static Documents NewPit37Set(out Document pit37, out Document przelew)
        {
            Documents docs = new Documents();
            pit37 = docs.AddDocument(true, DocType.PIT_37_Document, true);
            przelew = docs.AddDocument(false, DocType.Przelew_Document, true);
            pit37.AddChild(przelew);
            pit37.Validate(null);
            przelew.Validate(null);
            return docs;
        }
        #endregion

        [Fact]
        public void FormPodatnik_EditedRegisterIsSavedOnOK()
        {
            WriteRegister(true);
            FormPodatnik dlg = new FormPodatnik();
            DataGridView grid = TestProgram.Get<DataGridView>(dlg, "dataGridViewPodatnik");

            grid.Rows[0].Cells["NameColumn"].Value = "Nowak";
            ClickOK(dlg);

            DataSetPodatnik ds = ReadRegister();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal("Nowak", ((DataSetPodatnik.PodatnikRow)ds.Podatnik.Rows[0]).Name);
            Assert.Equal(1, ds.Zeznanie.Rows.Count);
        }

        [Fact]
        public void FormPodatnik_PickedPersonFillsPit37Boxes()
        {
            WriteRegister(false);
            Document pit37, przelew;
            Documents docs = NewPit37Set(out pit37, out przelew);

            // The person has no NIP, so no question is asked and the PESEL identifies the return.
            docs.InsertPodatnikDataPodatnik(PickInPreview());

            Assert.Equal("60020112345", pit37.GetField("1").Value.ToString());
            Assert.Equal("KOWALSKI", pit37.GetTagField("Podatnik.Name").Value.ToString());
            Assert.Equal("JAN", pit37.GetTagField("Podatnik.Surname").Value.ToString());
            Assert.Equal("01-02-1960", pit37.GetTagField("Podatnik.BirdthDate").Value.ToString());
        }

        [Fact]
        public void SearchZeznanie_FindsSavedSetAndGivesItsPathToOpen()
        {
            Document pit37, przelew;
            Documents docs = NewPit37Set(out pit37, out przelew);
            pit37.InsertPodatnikDataPodatnik(NewRow("Kowalski", "60020112345"), false);
            docs.Save(m_setPath);

            SearchZeznanieDialog dlg = new SearchZeznanieDialog();
            Open(dlg);
            TextBox szukaj = TestProgram.Get<TextBox>(dlg, "textBoxSzukaj");
            ListView list = Shown(TestProgram.Get<ListView>(dlg, "listViewZeznania"));
            szukaj.Text = "kowal";
            Assert.Single(list.Items);
            list.Items[0].Selected = true;
            ClickOK(dlg);

            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.Equal(m_setPath, dlg.Path);
            Documents opened = new Documents();
            opened.Open(dlg.Path);
            Assert.Equal(2, opened.GetDocumentCount());
            Assert.Equal("KOWALSKI", opened.DocItems[0].GetTagField("Podatnik.Name").Value.ToString());
        }

        [Fact]
        public void UrzedySkarbowe_ChosenOfficeFillsBox9AndSlipAccount()
        {
            Document pit37, przelew;
            NewPit37Set(out pit37, out przelew);

            UrzedySkarboweDialog dlg = new UrzedySkarboweDialog();
            dlg.Document = pit37;
            dlg.FieldName = "9";
            dlg.FieldValue = pit37.GetField("9").Value.ToString();
            Open(dlg);
            TestProgram.Get<TextBox>(dlg, "textBoxSzukaj").Text = "krzyki";
            Shown(TestProgram.Get<ListView>(dlg, "listViewUrzedy")).Items[0].Selected = true;
            ClickOK(dlg);

            Assert.Equal("URZĄD SKARBOWY WROCŁAW-KRZYKI", pit37.GetField("9").Value.ToString());
            Assert.Equal("45101016740000022422230000", przelew.GetField("3").Value.ToString());
            Assert.Equal("45101016740000022422230000", przelew.GetField("c3").Value.ToString());
        }

        [Fact]
        public void Settings_StoredOnOKAreReadAtNextLoad()
        {
            ApplicationOptions options = new ApplicationOptions();
            options.Load();
            SettingsDialog dlg = new SettingsDialog();
            dlg.SetReportOptionsData(options);

            TestProgram.Get<ComboBox>(TestProgram.Get<SkinGroup>(dlg, "m_skinGroup"), "m_comboBoxSkin").SelectedItem = "Caramel";
            TestProgram.Get<CheckBox>(TestProgram.Get<UpdatesGroup>(dlg, "m_updatesGroup"), "m_checkBoxUpdate").Checked = false;
            TestProgram.Get<OpenTextBox>(TestProgram.Get<DataFolderGroup>(dlg, "m_dataFolderGroup"), "m_openTextBoxFolder").ControlText = "C:\\Zestawy";
            ClickOK(dlg);
            options.Save();

            ApplicationOptions next = new ApplicationOptions();
            next.Load();
            Assert.Equal("Caramel", next.Data.AppStyle);
            Assert.False(next.Data.AutomaticUpdates);
            Assert.Equal("C:\\Zestawy\\", next.Data.DataFolder);
        }

        [Theory]
        [InlineData(true, "FIRMA, SP. Z O.O., 123456785", new[] { "textBoxNazwa", "FIRMA, SP. Z O.O.", "textBoxRegon", "123456785" })]
        [InlineData(false, "KOWALSKI, JAN, 01-02-1960", new[] { "textBoxNazwisko", "KOWALSKI", "textBoxImie", "JAN", "textBoxDataUrodzenia", "01-02-1960" })]
        public void Pit40Dane_FillsBox8AndReadsItBack(bool osobaPrawna, string expected, string[] controls)
        {
            Documents docs = new Documents();
            Document pit40 = docs.AddDocument(true, DocType.PIT_40_Document, true);
            pit40.GetField("7.1").SetValue(osobaPrawna);

            // As PagePanel opens it for the box: ReadData, then UpdatePit on OK.
            Pit40DaneDialog dlg = new Pit40DaneDialog((bool)pit40.GetField("7.1").Value);
            dlg.Document = pit40;
            dlg.ReadData("8");
            for (int i = 0; i < controls.Length; i += 2)
                TestProgram.Get<TextBox>(dlg, controls[i]).Text = controls[i + 1];
            dlg.UpdatePit("8");
            Assert.Equal(expected, pit40.GetField("8").Value.ToString());

            Pit40DaneDialog again = new Pit40DaneDialog(osobaPrawna);
            again.Document = pit40;
            again.ReadData("8");
            for (int i = 0; i < controls.Length; i += 2)
                Assert.Equal(controls[i + 1], TestProgram.Get<TextBox>(again, controls[i]).Text);
        }

        [Fact]
        public void WstawDaneMalzonka_FillsTheSpouseBoxesOfAJointPit37FromTheRegister()
        {
            DataSetPodatnik ds = new DataSetPodatnik();
            ds.Podatnik.LoadDataRow(new object[] { "NOWAK", "ANNA", "03-04-1970", null, "70040312345" }, true);
            ds.Podatnik.LoadDataRow(new object[] { "Kowalski", "Jan", "01-02-1960", null, "60020112345" }, true);
            DataSetFile.WriteData(ds, "Podatnicy.xml");
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, "m_radioButtonWspolnie");
            Document pit37 = form.m_documents.GetMasterDocument();

            // The register opens for a pick: the second person's row header is clicked (Mono
            // highlights that row and leaves the first one current) and OK pressed.
            TestProgram.Click(form, "podatnikToolStripMenuItem_ItemClick", dlg =>
            {
                DataGridView grid = TestProgram.Get<DataGridView>(dlg, "dataGridViewPodatnik");
                System.Drawing.Rectangle header = grid.GetRowDisplayRectangle(1, true);
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, grid.RowHeadersWidth / 2, header.Y + header.Height / 2, 0);
                TestProgram.Invoke(grid, "OnMouseDown", click);
                TestProgram.Invoke(grid, "OnMouseUp", click);
                Assert.True(grid.Rows[1].Selected);
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });

            Assert.Equal("60020112345", pit37.GetTagField("Malzonek.Nip").Value.ToString());
            Assert.Equal("KOWALSKI", pit37.GetTagField("Malzonek.Name").Value.ToString());
            Assert.Equal("JAN", pit37.GetTagField("Malzonek.Surname").Value.ToString());
            Assert.Equal("01-02-1960", pit37.GetTagField("Malzonek.BirdthDate").Value.ToString());
            Assert.Equal("", pit37.GetTagField("Podatnik.Name").Value.ToString());
        }

        /// <summary>Types each value into the grid's current cell through its editing control, then Tab.</summary>
        private static void Type(DataGridView grid, params string[] texts)
        {
            foreach (string text in texts)
            {
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                TestProgram.Invoke(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Tab));
            }
        }

        /// <summary>
        /// "Edytuj dane podatników...": a person typed cell by cell into the grid's new-row line, a
        /// changed one and a deleted one are in the register after OK, and "Wstaw dane podatnika"
        /// then offers the new person.
        /// </summary>
        [Fact]
        public void FormPodatnik_RowTypedIntoNewRowLineIsSavedAndOffered()
        {
            DataSetPodatnik ds = new DataSetPodatnik();
            ds.Podatnik.LoadDataRow(new object[] { "KOWALSKI", "JAN", "01-02-1960", null, "60020112345" }, true);
            ds.Podatnik.LoadDataRow(new object[] { "NOWAK", "ANNA", "03-04-1970", null, "70040312345" }, true);
            DataSetFile.WriteData(ds, "Podatnicy.xml");
            FormMain form = TestProgram.NewFormMain();
            TestProgram.NewSet(form, DocType.PIT_37_Document, null);

            var messages = TestProgram.Click(form, "editPodatnikToolStripMenuItem_ItemClick", dlg =>
            {
                DataGridView grid = (DataGridView)TestProgram.Find(dlg, "dataGridViewPodatnik");
                grid.CurrentCell = grid.Rows[0].Cells["PowiatColumn"];
                Type(grid, "OLESNICA");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                TestProgram.Invoke(grid, "ProcessDeleteKey", Keys.Delete);
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                Type(grid, "ZIELINSKI", "ADAM", "02-02-1990", "", "69122456788");
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });
            TestProgram.Click(form, "husbendToolStripMenuItem_ItemClick", dlg =>
            {
                DataGridView grid = (DataGridView)TestProgram.Find(dlg, "dataGridViewPodatnik");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            });

            Assert.Empty(messages);
            ds = ReadRegister();
            Assert.Equal(2, ds.Podatnik.Rows.Count);
            Assert.Equal("OLESNICA", ds.Podatnik.Rows[0]["Powiat"]);
            DataRow added = ds.Podatnik.Rows[1];
            Assert.Equal("ZIELINSKI ADAM 02-02-1990  69122456788", string.Join(" ", added["Name"], added["Surname"], added["BirdthDate"], added["Nip"], added["Pesel"]));
            Assert.Equal("ZIELINSKI", form.m_documents.GetMasterDocument().GetTagField("Podatnik.Name").Value.ToString());
        }

        /// <summary>
        /// "Importuj..." with the path of another Podatnicy.xml typed in: its two people join the
        /// register beside one typed into the new-row line, and all are written on OK.
        /// </summary>
        [Fact]
        public void FormPodatnik_ImportAddsPeopleOfAnotherRegister()
        {
            WriteRegister(false);
            string other = Path.Combine(Soft, "Podatnicy.xml");
            DataSetPodatnik ds = new DataSetPodatnik();
            ds.Podatnik.LoadDataRow(new object[] { "LEWANDOWSKA", "EWA", "07-08-1975", null, "75080712345" }, true);
            ds.Podatnik.LoadDataRow(new object[] { "DABROWSKI", "MAREK", "09-10-1985", "1234563218", "85100912345" }, true);
            ds.WriteXml(other);
            FormMain form = TestProgram.NewFormMain();

            // Each window is answered once the answering timer's tick is over, as the dialogs open
            // further windows (the import dialog, its question) that the timer answers in turn.
            var messages = TestProgram.Click(form, "editPodatnikToolStripMenuItem_ItemClick", dlg => dlg.BeginInvoke((Action)(() =>
            {
                if (dlg is ImportDialog)
                {
                    TestProgram.Get<OpenTextBox>(dlg, "openTextBox1").ControlText = other;
                    ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
                    return;
                }
                DataGridView grid = (DataGridView)TestProgram.Find(dlg, "dataGridViewPodatnik");
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                Type(grid, "ZIELINSKI");
                ((Button)TestProgram.Find(dlg, "buttonImport")).PerformClick();
                ((Button)TestProgram.Find(dlg, "buttonOK")).PerformClick();
            })));
            File.Delete(other);

            Assert.Contains("Czy rzeczywiście chcesz zaimportować dane podatników?", Assert.Single(messages));
            ds = ReadRegister();
            Assert.Equal(new[] { "Kowalski", "ZIELINSKI", "LEWANDOWSKA", "DABROWSKI" }, Array.ConvertAll(ds.Podatnik.Select(), r => r["Name"]));
        }
    }
}
