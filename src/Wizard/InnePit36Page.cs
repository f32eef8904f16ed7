/*
 * Asks about other deductions with three answers: either yes answer records attachments, and the
 * third one adds a second attachment type alongside the first. Afterwards control goes to the
 * flat-rate business page or the finish page, using the same test as InnePage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class InnePit36Page : AttachmentWizardPage
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;

        public InnePit36Page()
        {
            InitializeComponent();
            AddEventsHandler(new RadioButton[] {
                radioButton1,
                radioButton2,
                radioButton3
            });
            AddInfoEventsHandler(new Control[] {
                pictureBox1,
                pictureBox2,
                pictureBox3
            });
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.m_headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Czy korzystasz z innych odliczeń od dochodu lub od podatku?";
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
            this.radioButton2.Text = "&tak, np. darowizny, wydatki rehabilitacyjne, ulga na dzieci, ulga internetowa";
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
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(41, 142);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(540, 32);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "tak, a ponadto uzyskuję dochody z działalności na terenie &specjalnej strefy ekonomicznej";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = Pity.Properties.Resources.info16;
            this.pictureBox3.Location = new System.Drawing.Point(14, 143);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 23;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Tag = "radioButton3";
            // 
            // InnePit36Page
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Name = "InnePit36Page";
            this.m_headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// The PIT-36 counterpart of InnePage: PIT-36 also takes PIT/SSE.
        /// </summary>
        protected override Pity.DocType[] GetAttechmentType()
        {
            // Example: with radioButton3 checked this returns two types, PIT_O then PIT_SSER. With
            // radioButton2 it returns only PIT_O.
            if (radioButton3.Checked)
            {
                return new Pity.DocType[] { Pity.DocType.PIT_O_Document, Pity.DocType.PIT_SSER_Document };
            }
            return new Pity.DocType[] { Pity.DocType.PIT_O_Document };
        }

        protected override bool CanShowAttachment()
        {
            // radioButton1 is the only answer that offers no attachment.
            return radioButton2.Checked || radioButton3.Checked;
        }

        protected internal override string OnWizardNext()
        {
            MyWizardForm.Next(this);
            // Reuses CanShowAttachment, so attachments are recorded exactly when the page offered
            // them, for either yes answer. Changing one test without the other would make the
            // offered and recorded attachments differ.
            if (CanShowAttachment())
            {
                DodajZalaczniki(AttachmentCtrl.GetAttachmentInfo());
            }

            // Business taxed at the flat rate gets its own PIT-36L set, recorded last so that the
            // attachments before it stay with the first form.
            DzialalnoscPage dzialalnosc = (DzialalnoscPage)Wizard.GetPage("DzialalnoscPage");
            if (MyWizardForm.m_oPages[0].radio == 1 && dzialalnosc.Liniowy)
                return "DzialalnoscLPage";
            return "FinishPage";
        }
    }
}
