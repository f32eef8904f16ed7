/*
 * Wizard step asking whether income was earned abroad: radioButton1 (no, checked at start) or
 * radioButton2 (yes), each with an info icon whose Tag names it for the help lookup. Only a yes
 * lets the inherited attachment handling offer the PIT_ZG attachment. On Next, after
 * MyWizardForm.Next(this), the choice on the first page decides the main form and the following
 * page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class ZagranicaPage : AttachmentWizardPage
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;

        public ZagranicaPage()
        {
            InitializeComponent();
            AddEventsHandler(new RadioButton[] {
                radioButton1,
                radioButton2
            });
            AddInfoEventsHandler(new Control[] {
                pictureBox1,
                pictureBox2
            });
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Czy uzyskałeś dochody za granicą?";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(41, 92);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(540, 19);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "&nie";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = Pity.Properties.Resources.info16;
            this.pictureBox1.Location = new System.Drawing.Point(14, 93);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "radioButton1";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(41, 117);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(540, 19);
            this.radioButton2.TabIndex = 8;
            this.radioButton2.Text = "&tak, uzyskałem dochody za granicą";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = Pity.Properties.Resources.info16;
            this.pictureBox2.Location = new System.Drawing.Point(14, 118);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Tag = "radioButton2";
            // 
            // ZagranicaPage
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Name = "ZagranicaPage";
            this.m_headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        protected override Pity.DocType[] GetAttechmentType()
        {
            return new Pity.DocType[] { Pity.DocType.PIT_ZG_Document };
        }

        protected override bool CanShowAttachment()
        {
            return radioButton2.Checked;
        }

        protected override bool ShowMalzonek()
        {
            return true;
        }

        /// <summary>
        /// Reached from GeneralPage for securities (PIT-38) and real estate sales (PIT-39), which
        /// end here, and on the zasady ogólne path, where foreign income needs PIT-36.
        /// </summary>
        protected internal override string OnWizardNext()
        {
            MyWizardForm.Next(this);
            int iGeneral = MyWizardForm.m_oPages[0].radio;
            // For example, a first-page value of 2 adds a PIT_38 master and ends at FinishPage; a
            // value of 3 skips this branch and goes to BudowlanePage, switching to PIT-36 first
            // when yes is chosen.
            if (iGeneral == 2 || iGeneral == 4)
            {
                DodajMaster(iGeneral == 2 ? Pity.DocType.PIT_38_Document : Pity.DocType.PIT_39_Document, true);
                if (radioButton2.Checked)
                {
                    DodajZalaczniki(AttachmentCtrl.GetAttachmentInfo());
                }
                return "FinishPage";
            }

            if (radioButton2.Checked)
            {
                ZamienNaPit36();
                DodajZalaczniki(AttachmentCtrl.GetAttachmentInfo());
            }
            return "BudowlanePage";
        }
    }
}
