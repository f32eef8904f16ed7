using System.Collections.Generic;
using System.Windows.Forms;

namespace Wizard
{
    /// <summary>
    /// A wizard page that may show attachment counters (AttachmentCtrl) under its options. The
    /// page's answers are kept per step by MyWizardForm; what a page adds to the wizard result on
    /// Next is taken back when the page becomes active again, so Back and a new answer replace it.
    /// </summary>
    public class AttachmentWizardPage : WizardPage
    {
        protected AttachmentCtrl m_attachmentCtrl;

        private List<Pity.DocType> m_dodane = new List<Pity.DocType>();
        private bool m_bZamiana = false;

        public AttachmentWizardPage()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_attachmentCtrl = new Wizard.AttachmentCtrl();
            this.SuspendLayout();
            // 
            // m_attachmentCtrl
            // 
            this.m_attachmentCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_attachmentCtrl.Location = new System.Drawing.Point(0, 367);
            this.m_attachmentCtrl.Name = "m_attachmentCtrl";
            this.m_attachmentCtrl.Size = new System.Drawing.Size(630, 88);
            this.m_attachmentCtrl.TabIndex = 3;
            this.m_attachmentCtrl.Visible = false;
            // 
            // AttachmentWizardPage
            // 
            this.Controls.Add(this.m_attachmentCtrl);
            this.Name = "AttachmentWizardPage";
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        public AttachmentCtrl AttachmentCtrl
        {
            get { return m_attachmentCtrl; }
        }

        /// <summary>
        /// Shows the counters for GetAttechmentType() when CanShowAttachment() allows it, otherwise
        /// hides them. For a couple filing jointly, pages whose attachments each spouse files
        /// separately get a taxpayer and a spouse column.
        /// </summary>
        public void ShowAttachment()
        {
            if (!CanShowAttachment())
            {
                m_attachmentCtrl.Clear();
                return;
            }

            bool bPodatnik = Podatnik();
            if (!bPodatnik && ShowMalzonek())
            {
                m_attachmentCtrl.AddChild(GetAttechmentType());
            }
            else
            {
                m_attachmentCtrl.AddChild(bPodatnik, GetAttechmentType());
            }
        }

        protected virtual Pity.DocType[] GetAttechmentType()
        {
            return new Pity.DocType[0];
        }

        protected virtual bool CanShowAttachment()
        {
            return false;
        }

        /// <summary>
        /// True when each spouse files this page's attachments separately (a column for each).
        /// </summary>
        protected virtual bool ShowMalzonek()
        {
            return false;
        }

        /// <summary>
        /// Whose attachments these are. Only the "zasady ogólne" path (GeneralPage option 1) asks
        /// for joint filing, so the other paths always give the taxpayer.
        /// </summary>
        protected virtual bool Podatnik()
        {
            return MyWizardForm.m_oPages[0].radio != 1 || MyWizardForm.GetPodatnik();
        }

        protected void AddEventsHandler(RadioButton[] radioButtons)
        {
            foreach (RadioButton rb in radioButtons)
            {
                rb.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);
            }
        }

        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                ShowAttachment();
            }
        }

        #region Wynik kreatora
        protected void DodajMaster(Pity.DocType t, bool bPodatnik)
        {
            MyWizardForm.AddMaster(t, bPodatnik);
            m_dodane.Add(t);
        }

        protected void DodajMaster(Pity.DocType t, Pity.SposobRozliczenia sposobRozliczenia, Pity.OpcjaRozliczenia opcjaRozliczenia, bool bPodatnik)
        {
            MyWizardForm.AddMaster(t, sposobRozliczenia, opcjaRozliczenia, bPodatnik);
            m_dodane.Add(t);
        }

        protected void DodajZalaczniki(List<AttachmentInfo> info)
        {
            foreach (AttachmentInfo ai in info)
            {
                for (int i = 0; i < ai.iCount; ++i)
                {
                    MyWizardForm.AddChild(ai.eAttachmentType, ai.bPodatnik);
                    m_dodane.Add(ai.eAttachmentType);
                }
            }
        }

        /// <summary>
        /// Income that PIT-37 does not cover turns the PIT-37 chosen so far into a PIT-36.
        /// </summary>
        protected void ZamienNaPit36()
        {
            if (MyWizardForm.GetCount(Pity.DocType.PIT_37_Document) > 0)
            {
                MyWizardForm.Replace(Pity.DocType.PIT_37_Document, Pity.DocType.PIT_36_Document);
                m_bZamiana = true;
            }
        }

        private void Cofnij()
        {
            for (int i = m_dodane.Count - 1; i >= 0; --i)
            {
                MyWizardForm.Remove(m_dodane[i]);
            }
            m_dodane.Clear();

            if (m_bZamiana)
            {
                MyWizardForm.Replace(Pity.DocType.PIT_36_Document, Pity.DocType.PIT_37_Document);
                m_bZamiana = false;
            }
        }
        #endregion

        protected internal override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            Cofnij();
            MyWizardForm.SetActive(this);
            return true;
        }

        protected internal override string OnWizardBack()
        {
            return MyWizardForm.Back(this);
        }
    }
}
