/*
 * Runs the set-building wizard end to end by invoking its own Next and Finish handlers by name,
 * then reads back the set it built. Run opens the wizard through the menu handler and cancels any
 * other dialog. It lets a test's answers walk the pages with Answer and requires the wizard to
 * stand on FinishPage before finishing. Current finds the one visible WizardPage, and Set renders
 * the resulting documents as a string so each test compares the whole set in one assertion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Wizard;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The wizard through FormMain.wizardToolStripMenuItem_Click: MyWizardForm on the current set,
    /// answered page by page through its radio buttons and WizardForm's Next/Finish handlers; on
    /// OK the handler builds the set. With a set open, its question to save is answered Yes and
    /// the file dialog that follows is cancelled.
    /// </summary>
    public class WizardTests
    {
        /// <summary>Runs the handler; the wizard it opens is answered, then finished.</summary>
        private static void Run(FormMain form, Action<MyWizardForm> answers)
        {
            // Every dialog the handler opens comes to this callback; anything that is not the
            // wizard, such as the file dialog after the save question, is cancelled.
            List<string> messages = TestProgram.Click(form, "wizardToolStripMenuItem_Click", dlg =>
            {
                MyWizardForm wizard = dlg as MyWizardForm;
                if (wizard == null)
                {
                    dlg.DialogResult = DialogResult.Cancel;
                    return;
                }
                answers(wizard);
                // Finishing from any other page would mean the answers led down an unexpected
                // path, so the page is checked first.
                Assert.Equal("FinishPage", Current(wizard).Name);
                TestProgram.Invoke(wizard, "OnClickFinish", null, EventArgs.Empty);
            });
            // A message starting with "answer failed" fails the test even when the set looks
            // right.
            Assert.DoesNotContain(messages, m => m.StartsWith("answer failed"));
        }

        private static WizardPage Current(MyWizardForm wizard)
        {
            // Only one page is expected to be visible at a time; if none is, null comes back and
            // the callers' Name checks throw.
            foreach (Control c in wizard.Controls)
                if (c is WizardPage && c.Visible)
                    return (WizardPage)c;
            return null;
        }

        /// <summary>Checks an answer on the current page and presses "Dalej".</summary>
        private static void Answer(MyWizardForm wizard, string page, int radio)
        {
            WizardPage current = Current(wizard);
            Assert.Equal(page, current.Name);
            // A radio number of 0 keeps whatever is already checked, for moving on with a default
            // or with answers set by other means.
            if (radio > 0)
                ((RadioButton)current.Controls["radioButton" + radio]).Checked = true;
            TestProgram.Invoke(wizard, "OnClickNext", null, EventArgs.Empty);
        }

        /// <summary>The set as "type(podatnik/małżonek)" in tab order, children marked with their master.</summary>
        private static string Set(FormMain form)
        {
            List<string> items = new List<string>();
            // A child missing from the master's ChildDocuments is marked with "?", so a document
            // shown in tab order but not linked to the master breaks the comparison. A PIT-37 with
            // one linked PIT-O gives "PIT_37_Document, PIT_O_Document of PIT_37_Document".
            foreach (Document d in form.m_documents.DocItems)
                items.Add(d.DocType + (d.IsMaster() ? "" : " of " + form.m_documents.GetMasterDocument().DocType
                    + (form.m_documents.GetMasterDocument().ChildDocuments.Contains(d) ? "" : "?")));
            return string.Join(", ", items);
        }

        /// <summary>zasady ogólne, indywidualnie, no other income, "inne odliczenia" with one PIT-O.</summary>
        private static void ZasadyOgolneZPitO(MyWizardForm wizard)
        {
            // Radio 1 is chosen on every page except InnePage, where 2 selects the deductions
            // answer that brings in one PIT-O.
            Answer(wizard, "GeneralPage", 1);
            Answer(wizard, "SposobRozliczeniaPage", 1);
            Answer(wizard, "DzialalnoscPage", 1);
            Answer(wizard, "MaloletniPage", 1);
            Answer(wizard, "ZagranicaPage", 1);
            Answer(wizard, "BudowlanePage", 1);
            Answer(wizard, "InnePage", 2);
        }

        [Fact]
        public void ZasadyOgolne_Indywidualnie_ZPitO_GivesPit37SetWithPitO()
        {
            FormMain form = TestProgram.NewFormMain();
            Run(form, ZasadyOgolneZPitO);

            Assert.Equal("PIT_37_Document, PIT_O_Document of PIT_37_Document", Set(form));
            Document pit37 = form.m_documents.GetMasterDocument();
            Assert.Equal(SposobRozliczenia.Indywidualnie, pit37.SposobRozliczenia);
            Assert.True(pit37.Podatnik);
            // The last tab must be the one titled Asysta.
            Assert.Equal("Asysta", form.m_tabControlMain.TabPages[form.m_tabControlMain.TabPages.Count - 1].Text);
        }

        [Fact]
        public void Ryczalt_ZJednymPit28A_GivesPit28Set()
        {
            FormMain form = TestProgram.NewFormMain();
            Run(form, wizard =>
            {
                ((RadioButton)Current(wizard).Controls["radioButton3"]).Checked = true;
                Control counters = ((AttachmentWizardPage)Current(wizard)).AttachmentCtrl.Controls["m_panel"];
                // Counters are named by type and a flag joined by ';'; PIT-28A starts at 1 and
                // PIT-28B is set to 0, so exactly one PIT-28A joins the set.
                Assert.Equal(1m, ((NumericUpDown)counters.Controls["PIT_28A_Document;True"]).Value);
                ((NumericUpDown)counters.Controls["PIT_28B_Document;True"]).Value = 0;
                Answer(wizard, "GeneralPage", 0);
                // With this first answer the wizard goes from GeneralPage straight to
                // BudowlanePage, as the page names assert.
                Answer(wizard, "BudowlanePage", 1);
                Answer(wizard, "InnePage", 1);
            });

            Assert.Equal("PIT_28_Document, PIT_28A_Document of PIT_28_Document", Set(form));
        }

        [Fact]
        public void SecondRun_DoesNotCarryFirstRunsAnswers()
        {
            FormMain form = TestProgram.NewFormMain();
            Run(form, ZasadyOgolneZPitO);

            Run(form, second =>
            {
                // Each page must open with radio 1 checked and is left that way, so InnePage does
                // not keep the first run's 2.
                foreach (string page in new[] { "GeneralPage", "SposobRozliczeniaPage", "DzialalnoscPage", "MaloletniPage",
                    "ZagranicaPage", "BudowlanePage", "InnePage" })
                {
                    Assert.True(((RadioButton)Current(second).Controls["radioButton1"]).Checked, page);
                    Answer(second, page, 0);
                }
            });

            // With no answer carried over, the set is the PIT-37 alone, without the PIT-O.
            Assert.Equal("PIT_37_Document", Set(form));
        }
    }
}
