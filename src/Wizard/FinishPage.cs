/*
 * Builds the last wizard page. It lists every entry recorded on earlier pages, with masters flush
 * left and attachments indented under them together with the person they belong to, and then
 * allows only Back and Finish.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class FinishPage : AttachmentWizardPage
    {
        private Label m_summaryLabel;

        public FinishPage()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_summaryLabel = new System.Windows.Forms.Label();
            this.m_headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Zakończenie pracy kreatora";
            // 
            // m_summaryLabel
            // 
            this.m_summaryLabel.Location = new System.Drawing.Point(41, 92);
            this.m_summaryLabel.Name = "m_summaryLabel";
            this.m_summaryLabel.Size = new System.Drawing.Size(540, 340);
            this.m_summaryLabel.TabIndex = 7;
            // 
            // FinishPage
            // 
            this.Controls.Add(this.m_summaryLabel);
            this.Name = "FinishPage";
            this.m_headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Lists what Compute will create; Finish closes the wizard with OK.
        /// </summary>
        protected internal override bool OnSetActive()
        {
            // If the base class declines activation, the summary keeps its previous text and false
            // is returned.
            if (!base.OnSetActive())
                return false;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Po naciśnięciu przycisku \"Zakończ\" kreator utworzy nowy zestaw:");
            sb.AppendLine();
            // Entries are printed in the order they were recorded, so each indented line reads as
            // belonging to the last master printed above it.
            foreach (DocWizardResult r in MyWizardForm.DocWizardResultList)
            {
                if (r.bMaster)
                {
                    sb.AppendLine(Pity.DocName.GetFriendlyName(r.docType));
                }
                else
                {
                    sb.AppendLine(string.Format("      {0} ({1})", Pity.DocName.GetFriendlyName(r.docType), r.bPodatnik ? "podatnik" : "małżonek"));
                }
            }
            m_summaryLabel.Text = sb.ToString();

            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
            return true;
        }
    }
}
