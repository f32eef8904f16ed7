/*
 * Shows the wizard page of main questions: four radio options on what is being settled, with the
 * first checked initially. Each option has an info icon whose Tag holds that radio button's name,
 * and the constructor registers both groups with the base handlers. The selected option decides
 * the page name OnWizardNext returns. Attachments of the two listed document types depend on the
 * third option.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
  public class GeneralPage : AttachmentWizardPage
  {
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private PictureBox pictureBox3;
    private PictureBox pictureBox4;
    private RadioButton radioButton4;

    public GeneralPage()
    {
      this.InitializeComponent();
      this.AddEventsHandler(new RadioButton[4] {
        this.radioButton1,
        this.radioButton2,
        this.radioButton3,
        this.radioButton4
      });
      this.AddInfoEventsHandler(new Control[4] {
        this.pictureBox1,
        this.pictureBox2,
        this.pictureBox3,
        this.pictureBox4
      });
    }

    private void InitializeComponent()
    {
      this.radioButton1 = new RadioButton();
      this.radioButton2 = new RadioButton();
      this.radioButton3 = new RadioButton();
      this.radioButton4 = new RadioButton();
      this.pictureBox1 = new PictureBox();
      this.pictureBox2 = new PictureBox();
      this.pictureBox3 = new PictureBox();
      this.pictureBox4 = new PictureBox();
      this.m_headerPanel.SuspendLayout();
      ((ISupportInitialize)this.m_headerPicture).BeginInit();
      ((ISupportInitialize)this.pictureBox1).BeginInit();
      ((ISupportInitialize)this.pictureBox2).BeginInit();
      ((ISupportInitialize)this.pictureBox3).BeginInit();
      ((ISupportInitialize)this.pictureBox4).BeginInit();
      this.SuspendLayout();
      this.m_attachmentCtrl.Location = new System.Drawing.Point(0, 407);
      this.m_titleLabel.Text = "Pytania zasadnicze:";
      this.radioButton1.Checked = true;
      this.radioButton1.Location = new System.Drawing.Point(41, 92);
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.Size = new Size(355, 19);
      this.radioButton1.TabIndex = 7;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = "&rozliczam dochody opodatkowane na zasadach ogólnych";
      this.radioButton2.Location = new System.Drawing.Point(41, 117);
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.Size = new Size(307, 19);
      this.radioButton2.TabIndex = 8;
      this.radioButton2.Text = "&rozliczam dochody z papierów wartościowych";
      this.radioButton3.Location = new System.Drawing.Point(41, 142);
      this.radioButton3.Name = "radioButton3";
      this.radioButton3.Size = new Size(415, 38);
      this.radioButton3.TabIndex = 9;
      this.radioButton3.Text = "&rozliczam przychody opodatkowane ryczałtem (ryczałt od przychodów ewidencjonowanych lub przychody z najmu)";
      this.radioButton4.Location = new System.Drawing.Point(41, 186);
      this.radioButton4.Name = "radioButton4";
      this.radioButton4.Size = new Size(307, 19);
      this.radioButton4.TabIndex = 10;
      this.radioButton4.Text = "&rozliczam dochody ze sprzedaży nieruchomości";
      this.pictureBox1.Cursor = Cursors.Hand;
      this.pictureBox1.Image = (System.Drawing.Image)Pity.Properties.Resources.info16;
      this.pictureBox1.Location = new System.Drawing.Point(14, 93);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new Size(16, 16);
      this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 22;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Tag = (object)"radioButton1";
      this.pictureBox2.Cursor = Cursors.Hand;
      this.pictureBox2.Image = (System.Drawing.Image)Pity.Properties.Resources.info16;
      this.pictureBox2.Location = new System.Drawing.Point(14, 118);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new Size(16, 16);
      this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox2.TabIndex = 23;
      this.pictureBox2.TabStop = false;
      this.pictureBox2.Tag = (object)"radioButton2";
      this.pictureBox3.Cursor = Cursors.Hand;
      this.pictureBox3.Image = (System.Drawing.Image)Pity.Properties.Resources.info16;
      this.pictureBox3.Location = new System.Drawing.Point(14, 152);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new Size(16, 16);
      this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox3.TabIndex = 24;
      this.pictureBox3.TabStop = false;
      this.pictureBox3.Tag = (object)"radioButton3";
      this.pictureBox4.Cursor = Cursors.Hand;
      this.pictureBox4.Image = (System.Drawing.Image)Pity.Properties.Resources.info16;
      this.pictureBox4.Location = new System.Drawing.Point(14, 187);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new Size(16, 16);
      this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
      this.pictureBox4.TabIndex = 25;
      this.pictureBox4.TabStop = false;
      this.pictureBox4.Tag = (object)"radioButton4";
      this.Controls.Add((Control)this.pictureBox4);
      this.Controls.Add((Control)this.pictureBox3);
      this.Controls.Add((Control)this.pictureBox2);
      this.Controls.Add((Control)this.pictureBox1);
      this.Controls.Add((Control)this.radioButton4);
      this.Controls.Add((Control)this.radioButton3);
      this.Controls.Add((Control)this.radioButton2);
      this.Controls.Add((Control)this.radioButton1);
      this.Name = "GeneralPage";
      this.Controls.SetChildIndex((Control)this.radioButton1, 0);
      this.Controls.SetChildIndex((Control)this.m_headerPanel, 0);
      this.Controls.SetChildIndex((Control)this.m_headerSeparator, 0);
      this.Controls.SetChildIndex((Control)this.m_titleLabel, 0);
      this.Controls.SetChildIndex((Control)this.m_attachmentCtrl, 0);
      this.Controls.SetChildIndex((Control)this.radioButton2, 0);
      this.Controls.SetChildIndex((Control)this.radioButton3, 0);
      this.Controls.SetChildIndex((Control)this.radioButton4, 0);
      this.Controls.SetChildIndex((Control)this.pictureBox1, 0);
      this.Controls.SetChildIndex((Control)this.pictureBox2, 0);
      this.Controls.SetChildIndex((Control)this.pictureBox3, 0);
      this.Controls.SetChildIndex((Control)this.pictureBox4, 0);
      this.m_headerPanel.ResumeLayout(false);
      ((ISupportInitialize)this.m_headerPicture).EndInit();
      ((ISupportInitialize)this.pictureBox1).EndInit();
      ((ISupportInitialize)this.pictureBox2).EndInit();
      ((ISupportInitialize)this.pictureBox3).EndInit();
      ((ISupportInitialize)this.pictureBox4).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    protected internal override bool OnSetActive()
    {
      if (!base.OnSetActive())
        return false;
      this.Wizard.SetWizardButtons(WizardButton.Next);
      return true;
    }

    protected internal override string OnWizardNext()
    {
      // MyWizardForm.Next runs before the choice is read. The second and fourth options both lead
      // to "ZagranicaPage", and "FinishPage" is returned only when none of the four is checked.
      MyWizardForm.Next(this);
      if (this.radioButton1.Checked)
        return "SposobRozliczeniaPage";
      if (this.radioButton2.Checked)
        return "ZagranicaPage";
      if (this.radioButton3.Checked)
        return "BudowlanePage";
      return this.radioButton4.Checked ? "ZagranicaPage" : "FinishPage";
    }

    protected override Pity.DocType[] GetAttechmentType()
    {
      return new Pity.DocType[2]
      {
        Pity.DocType.PIT_28A_Document,
        Pity.DocType.PIT_28B_Document
      };
    }

    /// <summary>
    /// This is true only while the third option, the ryczałt one, is selected.
    /// </summary>
    protected override bool CanShowAttachment()
    {
      return this.radioButton3.Checked;
    }
  }
}
