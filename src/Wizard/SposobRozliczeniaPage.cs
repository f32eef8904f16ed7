/*
 * Asks how the return is settled and records the master PIT-37 entry for the set. The three main
 * radio buttons choose individual, joint or single-parent settlement. The spouse panel, enabled
 * only while joint filing is chosen, refines it into art.6 or art.6a and the art.29 options.
 * OnWizardNext maps these controls to SposobRozliczenia and OpcjaRozliczenia and passes both to
 * DodajMaster before moving to DzialalnoscPage.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class SposobRozliczeniaPage : AttachmentWizardPage
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Panel m_panelMalzonek;
        private RadioButton m_radioArt6;
        private RadioButton m_radioArt6a;
        private CheckBox m_checkPodatnik;
        private CheckBox m_checkMalzonek;

        public SposobRozliczeniaPage()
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
            // CheckedChanged fires on both check and uncheck, so the panel is disabled again when
            // another answer replaces joint filing.
            radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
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
            this.m_panelMalzonek = new System.Windows.Forms.Panel();
            this.m_radioArt6 = new System.Windows.Forms.RadioButton();
            this.m_radioArt6a = new System.Windows.Forms.RadioButton();
            this.m_checkPodatnik = new System.Windows.Forms.CheckBox();
            this.m_checkMalzonek = new System.Windows.Forms.CheckBox();
            this.m_panelMalzonek.SuspendLayout();
            this.m_headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Sposób rozliczenia:";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(41, 92);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(540, 19);
            this.radioButton1.TabIndex = 7;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "&indywidualnie";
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
            this.radioButton2.Text = "&wspólnie z małżonkiem";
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
            this.radioButton3.Size = new System.Drawing.Size(540, 19);
            this.radioButton3.TabIndex = 9;
            this.radioButton3.Text = "w sposób przewidziany dla osób &samotnie wychowujących dzieci";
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
            // m_panelMalzonek
            // 
            this.m_panelMalzonek.Controls.Add(this.m_radioArt6);
            this.m_panelMalzonek.Controls.Add(this.m_radioArt6a);
            this.m_panelMalzonek.Controls.Add(this.m_checkPodatnik);
            this.m_panelMalzonek.Controls.Add(this.m_checkMalzonek);
            this.m_panelMalzonek.Enabled = false;
            this.m_panelMalzonek.Location = new System.Drawing.Point(60, 172);
            this.m_panelMalzonek.Name = "m_panelMalzonek";
            this.m_panelMalzonek.Size = new System.Drawing.Size(540, 104);
            this.m_panelMalzonek.TabIndex = 11;
            // 
            // m_radioArt6
            // 
            this.m_radioArt6.Checked = true;
            this.m_radioArt6.Location = new System.Drawing.Point(0, 0);
            this.m_radioArt6.Name = "m_radioArt6";
            this.m_radioArt6.Size = new System.Drawing.Size(520, 19);
            this.m_radioArt6.TabIndex = 0;
            this.m_radioArt6.TabStop = true;
            this.m_radioArt6.Text = "zgodnie z wnioskiem, o którym mowa w art.6 ust.2 ustawy";
            // 
            // m_radioArt6a
            // 
            this.m_radioArt6a.Location = new System.Drawing.Point(0, 24);
            this.m_radioArt6a.Name = "m_radioArt6a";
            this.m_radioArt6a.Size = new System.Drawing.Size(520, 19);
            this.m_radioArt6a.TabIndex = 1;
            this.m_radioArt6a.Text = "zgodnie z wnioskiem, o którym mowa w art.6a ust.2 ustawy";
            // 
            // m_checkPodatnik
            // 
            this.m_checkPodatnik.Location = new System.Drawing.Point(0, 54);
            this.m_checkPodatnik.Name = "m_checkPodatnik";
            this.m_checkPodatnik.Size = new System.Drawing.Size(520, 19);
            this.m_checkPodatnik.TabIndex = 2;
            this.m_checkPodatnik.Text = "w sposób przewidziany w art.29 ust.4 ustawy - podatnik";
            // 
            // m_checkMalzonek
            // 
            this.m_checkMalzonek.Location = new System.Drawing.Point(0, 78);
            this.m_checkMalzonek.Name = "m_checkMalzonek";
            this.m_checkMalzonek.Size = new System.Drawing.Size(520, 19);
            this.m_checkMalzonek.TabIndex = 3;
            this.m_checkMalzonek.Text = "w sposób przewidziany w art.29 ust.4 ustawy - małżonek";
            // 
            // SposobRozliczeniaPage
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.m_panelMalzonek);
            this.m_panelMalzonek.ResumeLayout(false);
            this.Name = "SposobRozliczeniaPage";
            this.m_headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        public Pity.OpcjaRozliczenia OpcjaRozliczenia
        {
            get
            {
                // The art.29 ust.4 options apply only to joint filing, as in AddDocumentDialog.
                Pity.OpcjaRozliczenia eOpcja = Pity.OpcjaRozliczenia.Null;

                // Example: joint filing with only m_checkMalzonek checked gives Małzonek, and
                // neither box gives Null. Any other answer gives Null even if boxes were ticked
                // while joint filing was chosen.
                if (radioButton2.Checked)
                {
                    if (m_checkPodatnik.Checked && m_checkMalzonek.Checked)
                    {
                        eOpcja = Pity.OpcjaRozliczenia.Wszystkie;
                    }
                    else if (m_checkPodatnik.Checked)
                    {
                        eOpcja = Pity.OpcjaRozliczenia.Podatnik;
                    }
                    else if (m_checkMalzonek.Checked)
                    {
                        eOpcja = Pity.OpcjaRozliczenia.Małzonek;
                    }
                }
                return eOpcja;
            }
        }

        private Pity.SposobRozliczenia SposobRozliczenia
        {
            get
            {
                if (radioButton2.Checked)
                {
                    // m_radioArt6 starts checked, so joint filing gives ZMalzonkiem1 unless art.6a
                    // is chosen.
                    return m_radioArt6a.Checked ? Pity.SposobRozliczenia.ZMalzonkiem2 : Pity.SposobRozliczenia.ZMalzonkiem1;
                }
                if (radioButton3.Checked)
                {
                    return Pity.SposobRozliczenia.Samotnie;
                }
                return Pity.SposobRozliczenia.Indywidualnie;
            }
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            // This only enables or disables the panel; its boxes and art.6 choice keep their state
            // when disabled, which is why OpcjaRozliczenia tests radioButton2 itself.
            m_panelMalzonek.Enabled = radioButton2.Checked;
        }

        /// <summary>
        /// Zasady ogólne start as a PIT-37; later pages turn it into a PIT-36 where needed. As in
        /// AddDocumentDialog, the form is the taxpayer's only when filed individually.
        /// </summary>
        protected internal override string OnWizardNext()
        {
            MyWizardForm.Next(this);
            Pity.SposobRozliczenia sposob = SposobRozliczenia;
            // The last argument is true only for Indywidualnie, so joint and single-parent masters
            // pass false.
            DodajMaster(Pity.DocType.PIT_37_Document, sposob, OpcjaRozliczenia, sposob == Pity.SposobRozliczenia.Indywidualnie);
            return "DzialalnoscPage";
        }
    }
}
