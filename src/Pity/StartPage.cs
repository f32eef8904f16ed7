/*
 * Builds the application's start tab: a white tab page with a banner on top, a strip on the left,
 * four clickable option panels and a bottom panel. The four option panels switch to a hover image
 * while the mouse is over them and back when it leaves, and properties expose them so other code
 * can reach them. The bottom panel is moved as the tab page resizes so that it stays near the
 * lower edge. Nothing is shown until Show adds the page to a tab control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Resources;


namespace Pity {
  public class StartPage {
    /// <summary>
    /// Kept as a field, unlike panelTop and panelLeft, because tabPage_SizeChanged repositions it.
    /// </summary>
    private Panel panelBottom;
    private Panel panelOpen;
    private Panel panelNew;
    private Panel panelWizard;
    private Panel panelUpdate;

    public Panel PanelOpen {
      get { return panelOpen;}
    }
    public Panel PanelNew {
      get { return panelNew;}
    }
    public Panel PanelWizard {
      get { return panelWizard; }
    }
    public Panel PanelUpdate {
      get { return panelUpdate; }
    }

    protected DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();

    public StartPage() {
      Panel panelTop = new Panel();
      Panel panelLeft = new Panel();
      panelUpdate = new System.Windows.Forms.Panel();
      panelWizard = new System.Windows.Forms.Panel();
      panelOpen = new System.Windows.Forms.Panel();
      panelNew = new System.Windows.Forms.Panel();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.tabPage = new DevExpress.XtraTab.XtraTabPage();
      // panelBottom already exists at this point, so the handler can run as Size is set below. The
      // fixed Location assigned to panelBottom later replaces whatever position the handler set.
      this.tabPage.SizeChanged += new System.EventHandler(this.tabPage_SizeChanged);
      this.tabPage.Location = new System.Drawing.Point(4, 22);
      this.tabPage.Name = "startPage";
      this.tabPage.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage.Size = new System.Drawing.Size(784, 393);
      this.tabPage.TabIndex = 0;
      this.tabPage.Text = "Zaczynamy...";
      this.tabPage.BackColor = System.Drawing.Color.White;
      // 
      // panelTop
      // 
      panelTop.BackColor = System.Drawing.Color.White;
      // Loaded from disk under the software path. Backslashes are turned into the platform
      // separator so the same relative path works on any system. Image.FromFile throws if the file
      // is absent.
      panelTop.BackgroundImage = Image.FromFile(( Document.GetPathToSoftware() + "opp\\top.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
      panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      panelTop.Location = new System.Drawing.Point(0, 0);
      panelTop.MinimumSize = new System.Drawing.Size(776, 213);
      panelTop.Name = "panelTop";
      panelTop.Size = new System.Drawing.Size(776, 213);
      panelTop.TabIndex = 0;
      // 
      // panelLeft
      // 
      panelLeft.BackgroundImage = Pity.Properties.Resources.left;
      panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
      panelLeft.Location = new System.Drawing.Point(0, 213);
      panelLeft.Name = "panelLeft";
      panelLeft.Size = new System.Drawing.Size(126, 337);
      panelLeft.TabIndex = 1;
      // 
      // panelUpdate
      // 
      this.panelUpdate.BackgroundImage = Pity.Properties.Resources._4;
      this.panelUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelUpdate.Location = new System.Drawing.Point(200, 340);
      this.panelUpdate.Name = "panelUpdate";
      this.panelUpdate.Size = new System.Drawing.Size(258, 37);
      this.panelUpdate.TabIndex = 1;
      this.panelUpdate.MouseLeave += new System.EventHandler(this.panelUpdate_MouseLeave);
      this.panelUpdate.MouseEnter += new System.EventHandler(this.panelUpdate_MouseEnter);
      // 
      // panelWizard
      // 
      this.panelWizard.BackgroundImage = Pity.Properties.Resources._3;
      this.panelWizard.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelWizard.Location = new System.Drawing.Point(200, 300);
      this.panelWizard.Name = "panelWizard";
      this.panelWizard.Size = new System.Drawing.Size(258, 37);
      this.panelWizard.TabIndex = 1;
      this.panelWizard.MouseLeave += new System.EventHandler(this.panelWizard_MouseLeave);
      this.panelWizard.MouseEnter += new System.EventHandler(this.panelWizard_MouseEnter);
      // 
      // panelOpen
      // 
      this.panelOpen.BackgroundImage = Pity.Properties.Resources._2;
      this.panelOpen.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelOpen.Location = new System.Drawing.Point(200, 260);
      this.panelOpen.Name = "panelOpen";
      this.panelOpen.Size = new System.Drawing.Size(258, 37);
      this.panelOpen.TabIndex = 1;
      this.panelOpen.MouseLeave += new System.EventHandler(this.panelOpen_MouseLeave);
      this.panelOpen.MouseEnter += new System.EventHandler(this.panelOpen_MouseEnter);
      // 
      // panelNew
      // 
      this.panelNew.BackgroundImage = Pity.Properties.Resources._1;
      this.panelNew.Cursor = System.Windows.Forms.Cursors.Hand;
      this.panelNew.Location = new System.Drawing.Point(200, 220);
      this.panelNew.Name = "panelNew";
      this.panelNew.Size = new System.Drawing.Size(258, 37);
      this.panelNew.TabIndex = 0;
      this.panelNew.MouseLeave += new System.EventHandler(this.panelNew_MouseLeave);
      this.panelNew.MouseEnter += new System.EventHandler(this.panelNew_MouseEnter);
      // 
      // panelBottom
      // 
      this.panelBottom.BackColor = System.Drawing.Color.White;
      // Read from a file in the same way as the top banner.
      this.panelBottom.BackgroundImage = Image.FromFile(( Document.GetPathToSoftware() + "opp\\opp.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
      this.panelBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.panelBottom.Location = new System.Drawing.Point(126, 392);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(712, 155);
      this.panelBottom.TabIndex = 1;

      // Layout is suspended while the controls are added. Because Windows Forms docks in reverse
      // order of addition, panelTop, added last, docks first and spans the full width, and
      // panelLeft fills the left edge beneath it from y 213.
      this.tabPage.SuspendLayout();
      this.tabPage.Controls.Add(this.panelUpdate);
      this.tabPage.Controls.Add(this.panelWizard);
      this.tabPage.Controls.Add(this.panelBottom);
      this.tabPage.Controls.Add(this.panelOpen);
      this.tabPage.Controls.Add(this.panelNew);
      this.tabPage.Controls.Add(panelLeft);
      this.tabPage.Controls.Add(panelTop);
      this.tabPage.ResumeLayout();
    }

    // Zsynchronizuj startPage z dolnym panelem
    private void tabPage_SizeChanged(object sender, System.EventArgs e) {
      // Keeps the 155-tall panelBottom 158 units above the bottom edge, but never above 394. A
      // client height of 700 gives 542, while 500 gives 342, which is raised to 394.
      int top = tabPage.ClientSize.Height - 158;
      if (top < 394) {
        top = 394;
      }
      this.panelBottom.Location = new System.Drawing.Point(126, top);
    }

    /// <summary>
    /// Adds the page built in the constructor as a new tab of ctrl.
    /// </summary>
    public void Show(DevExpress.XtraTab.XtraTabControl ctrl) {
      ctrl.TabPages.Add(tabPage);
    }

    private void panelNew_MouseLeave(object sender, EventArgs e) {
      // Restores the normal image; the sender cast relies on the handler being attached to a
      // Panel, as the constructor does.
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._1;
    }

    /// <summary>
    /// Hover counterpart: _1_hover replaces _1 while the pointer is inside.
    /// </summary>
    private void panelNew_MouseEnter(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._1_hover;
    }

    /// <summary>
    /// The remaining pairs do the same for the open, wizard and update panels, with resources _2,
    /// _3 and _4 and their _hover versions.
    /// </summary>
    private void panelOpen_MouseEnter(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._2_hover;
    }

    private void panelOpen_MouseLeave(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._2;
    }

    private void panelWizard_MouseLeave(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._3;
    }

    private void panelWizard_MouseEnter(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._3_hover;
    }

    private void panelUpdate_MouseLeave(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._4;
    }

    private void panelUpdate_MouseEnter(object sender, EventArgs e) {
      Panel panel = (Panel)sender;
      panel.BackgroundImage = Pity.Properties.Resources._4_hover;
    }
  }
}
