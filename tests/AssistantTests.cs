using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Pity.Assistants;
using Pity.Assistants.Components;
using Pity.Assistants.Controls;
using Pity.Controls;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The "Asysta" tab of a PIT-36/PIT-37 set, reached as the program reaches it: a new set from
    /// AddDocumentDialog.Compute, FormMain.Initialize, then selecting the last tab
    /// (SelectDocumentView → BaseAssistant.Create → FoldersNavBarControl.Init).
    /// </summary>
    public class AssistantTests
    {
        /// <summary>New set (File › New) with one of each attachment, then the "Asysta" tab.</summary>
        private static FormMain OpenAssistant(DocType master, params DocType[] attachments)
        {
            return OpenAssistant(TestProgram.NewFormMain(), master, attachments);
        }

        private static FormMain OpenAssistant(FormMain form, DocType master, params DocType[] attachments)
        {
            form.m_documents = TestProgram.NewDocuments(master, attachments);
            BaseAssistant.Clear();
            form.Initialize();
            form.m_tabControlMain.SelectedTabPageIndex = form.m_tabControlMain.TabPages.Count - 1;
            Assert.Equal("asysta", form.m_tabControlMain.SelectedTabPage.Name);
            Assert.Same(BaseAssistant.Instance, form.m_assistant);
            return form;
        }

        private static Control View(FormMain form, string linkName)
        {
            return form.m_assistant.Navigation.DisplayControl.GetControl(linkName);
        }

        /// <summary>The page's input box bound to a field (not the table cell of the same name).</summary>
        private static BaseInputControl Box(FormMain form, string linkName, string field)
        {
            foreach (Control c in View(form, linkName).Controls.Find(field, true))
                if (c is BaseInputControl)
                    return (BaseInputControl)c;
            return null;
        }

        /// <summary>Types text into an assistant box and leaves it, as the user does.</summary>
        private static void TypeInto(BaseInputControl box, string text)
        {
            box.EditControl.Text = text;
            TestProgram.Invoke(box, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Presses keys in a box's editor as the message loop hands them on: a key goes first to
        /// PreProcessMessage (where Tab moves the focus on), else its key-down and character reach
        /// the editor's own WndProc.
        /// </summary>
        private static void Press(Control edit, string keys)
        {
            foreach (char key in keys)
            {
                Message down = Message.Create(edit.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                if (!edit.PreProcessMessage(ref down))
                {
                    TestProgram.Invoke(edit, "WndProc", down);
                    TestProgram.Invoke(edit, "WndProc", Message.Create(edit.Handle, 0x102, (IntPtr)key, IntPtr.Zero));
                }
                Application.DoEvents();
            }
        }

        [Theory]
        [InlineData(DocType.PIT_36_Document, new[] { DocType.PIT_O_Document, DocType.PIT_D_Document, DocType.PIT_M_Document,
            DocType.PIT_B_Document, DocType.PIT_ZG_Document }, 10,
            new[] { "do_PitO", "do_PitD", "dd_Renty", "dd_Inne", "pr_DzialalnoscGospodarcza", "dzz_zg(1)" })]
        public void Dalej_WalksEveryLinkOfEveryFolder_AndShowsItsPage(DocType master, DocType[] attachments, int folders, string[] attachmentPages)
        {
            FormMain form = OpenAssistant(master, attachments);
            BaseAssistant assistant = form.m_assistant;
            FoldersNavBarControl nav = assistant.Navigation;
            Assert.Equal(folders + 1, nav.Groups.Count); // + "Informacje i błędy"

            List<string> all = new List<string>();
            foreach (NavBarGroup g in nav.Groups)
                for (int i = 0; i < g.ItemLinks.Count; i++)
                    all.Add(g.ItemLinks[i].Item.Name);
            foreach (string page in attachmentPages)
                Assert.Contains(page, all);

            List<string> shown = new List<string>();
            for (int step = 0; step < all.Count; step++)
            {
                if (step > 0)
                    TestProgram.Invoke(assistant, "BtnDalej_Click", null, EventArgs.Empty);
                Link link = (Link)nav.SelectedLink.Item;
                BaseAssistantComponent page = (BaseAssistantComponent)View(form, link.Name);
                Assert.Same(page, TestProgram.Get<Control>(nav.DisplayControl, "activeView"));
                Assert.Same(link, page.Link);
                shown.Add(link.Name);
            }
            Assert.Equal(all, shown);
            Assert.True(((Link)nav.SelectedLink.Item).LastElement);
        }

        [Theory]
        [InlineData(DocType.PIT_37_Document, "37", "120")]
        [InlineData(DocType.PIT_36_Document, "43", "203")]
        public void AmountTypedOnIncomePage_FillsFormBox_AndSummary(DocType master, string income, string toPay)
        {
            FormMain form = OpenAssistant(master);
            Document doc = form.m_documents.GetMasterDocument();
            BaseInputControl due = Box(form, "podsumowanie", toPay);
            Assert.Equal(0.0, Convert.ToDouble(due.Value));
            // Each summary table is placed below the height of its declared rows; a row past them
            // would lie under the next table.
            foreach (AssistantTableLayoutPanel table in TestProgram.Get<List<AssistantTableLayoutPanel>>(View(form, "podsumowanie"), "LayoutTables"))
                foreach (Control cell in table.Controls)
                    Assert.True(table.GetRow(cell) < table.RowStyles.Count, cell.Text);

            TypeInto(Box(form, "pr_Praca", income), "50000");

            Assert.Equal(50000.0, Convert.ToDouble(doc.GetField(income).Value));
            Assert.True(Convert.ToDouble(due.Value) > 0);
            Assert.Equal(doc.GetField(toPay).Value, due.Value);
        }

        [Fact]
        public void BadPeselTypedInAssistant_ShowsItsMessage()
        {
            FormMain form = OpenAssistant(DocType.PIT_37_Document);
            TextInputControl pesel = (TextInputControl)Box(form, "danePodatnik", "1");

            pesel.EditControl.Text = "44051401358";
            CancelEventArgs e = new CancelEventArgs();
            TestProgram.Invoke(pesel.EditControl, "OnValidating", e);

            Assert.True(e.Cancel);
            ErrorProvider errors = TestProgram.Get<ErrorProvider>(pesel, "m_ErrorProvider");
            Assert.StartsWith("Wpisany numer PESEL jest nieprawidłowy", errors.GetError(pesel.EditControl));
        }

        /// <summary>
        /// The dialog of "Wybierz urząd..." (modal: Mono disables the window meanwhile) leaves the
        /// box's button shown once it is closed.
        /// </summary>
        [Fact]
        public void DialogOfABox_LeavesItsButtonsShownWhenClosed()
        {
            FormMain form = TestProgram.NewFormMain();
            form.Show();
            OpenAssistant(form, DocType.PIT_37_Document);
            Button choose = TestProgram.Get<Button>(Box(form, "danePodstawowe", "9"), "btnPlus");
            Assert.True(choose.Visible);

            TestProgram.WhileModal(choose.PerformClick);

            Assert.True(choose.Visible);
            form.Hide();
        }

        /// <summary>
        /// A wrong PESEL typed and left with Tab keeps the focus; corrected and left with Tab, the
        /// focus moves on to the surname and the number reaches box 1.
        /// </summary>
        [Fact]
        public void CorrectedPesel_LeftWithTab_ReachesFormBox()
        {
            FormMain form = TestProgram.NewFormMain();
            form.Show();
            OpenAssistant(form, DocType.PIT_37_Document);
            TestProgram.Invoke(form.m_assistant, "BtnDalej_Click", null, EventArgs.Empty);
            TextInputControl pesel = (TextInputControl)Box(form, "danePodatnik", "1");
            pesel.EditControl.Focus();

            Press(pesel.EditControl, "85031512345\t");
            Assert.True(pesel.EditControl.Focused);
            Press(pesel.EditControl, "\b4\t");

            Assert.True(Box(form, "danePodatnik", "11").EditControl.Focused);
            Assert.Equal("85031512344", form.m_documents.GetMasterDocument().GetField("1").Value);
            form.Hide();
        }
    }
}
