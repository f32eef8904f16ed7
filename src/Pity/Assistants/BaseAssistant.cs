/*
 * Hosts the single wizard-style assistant control: a navigation bar on the left, a view panel for
 * the current page, Back and Next buttons, a read-only description box and an optional picture.
 * CreateInstance builds the one shared instance for a Documents set, and Create must then be
 * called to initialise the navigation with those documents and to attach the error-list click
 * handler. UpdateErrorMessage adds, updates and removes rows in the errors list. Clicking a row
 * there uses that row's document title and control name to select the matching field in the main
 * panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using Pity.Assistants;
using Pity.Assistants.Controls;
namespace Pity.Assistants
{
	/// <summary>
	/// Summary description for BaseAssistant.
	/// </summary>
	public class BaseAssistant:DevExpress.XtraEditors.XtraUserControl
	{
		public  DevExpress.XtraEditors.PictureEdit Picture
		{ get { return m_Picture; } set { m_Picture = value; } }
		public static BaseAssistant Instance
		{ get { return m_Instance; } }
		/// <summary>
		/// Receives the selected control in SelectField. In the designer it is linked to
		/// m_MainNavigation, which uses it as its display control.
		/// </summary>
		protected Pity.Assistants.Controls.ViewPanel m_MainPanel;
		/// <summary>
		/// A null or empty value restores the default welcome text instead of blanking the box.
		/// </summary>
		public string Description 
		{ 
			set 
				{ 
					if (string.IsNullOrEmpty(value))
						m_Opis.Text = "    Witamy w programie PIT OPP 2011 z którym łatwo i sprawnie rozliczysz i wyślesz roczne zeznanie podatkowe.";
					else
					m_Opis.Text = value; 
				} 
			get { return m_Opis.Text; } 
		}
		/// <summary>
		/// Static, so every use of the shared instance looks up titles in the Documents set passed
		/// to CreateInstance.
		/// </summary>
		private static Documents m_Documents { get; set; }
		public Pity.Assistants.Controls.FoldersNavBarControl Navigation
		{ get { return m_MainNavigation; } }

		private static BaseAssistant m_Instance;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Private, so instances come only from CreateInstance.
		/// </summary>
		private BaseAssistant()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
		}
		private BaseAssistant(Documents documents):this()
		{		
			m_Documents = documents;

            // read picture from folder: ....\PIT\opp\pity.png
            string sPicture = Document.GetPathToSoftware() + "opp\\pity.png";
            // If the image is missing, the picture box stays empty and no tooltip is set.
            if (System.IO.File.Exists(sPicture))
            {
                // Backslashes are swapped for the host's directory separator so the path also
                // resolves on systems that use '/'.
                Picture.Image = Image.FromFile((Document.GetPathToSoftware() + "opp\\pity.png").Replace('\\', System.IO.Path.DirectorySeparatorChar));
                if (!string.IsNullOrEmpty(OppSettings.GetCompanyUrl()))
                    Picture.ToolTip = OppSettings.GetCompanyUrl();
            }
		}

		private void ErrorsView_Click(object sender, EventArgs e)
		{
			// Only the first selected row is handled, and the loop breaks after it.
			foreach (ListViewItem i in Navigation.ErrorsView.SelectedItems)
			{
				SelectField(i);
				break;
			}
		}
		private void SelectField(ListViewItem i)
		{
			ListViewItem lItem = i as ListViewItem;
			// Column layout as written by UpdateErrorMessage: 1 is the document title, 2 the field
			// or control name, 3 the message.
			string CtrlName = lItem.SubItems[2].Text;
			string DocTitle = lItem.SubItems[1].Text;
				//selectDocument
			Document d = m_Documents.GetDocumentByTitle(DocTitle);
			// A row whose document title no longer matches any document is ignored.
			if (d == null)
				return;
			m_MainPanel.SelectControl(CtrlName, d.DocType);
		}


		/// <summary>
		/// Tworzy instancję UserControl dla podanych dokumentów
		/// </summary>
		/// <param name="documents">dokumenty obsługiwane przez asystenta</param>
	
		public static void CreateInstance(Documents documents)
		{
			// A second call while an instance exists keeps the first instance and its documents.
			if (m_Instance == null)
			{
				m_Instance = new BaseAssistant(documents);
			}
		}
		/// <summary>
		/// Call once after CreateInstance; each further call attaches the click handler again.
		/// </summary>
		public void Create()
		{
			Navigation.Init(m_Documents);
			Navigation.ErrorsView.Click += new EventHandler(ErrorsView_Click);

		}
		private static void CreateAssistantInstance(DocType typ, ref BaseAssistant assistant, Documents documents)
		{
			if (m_Instance == null)
			{
				switch (typ)
				{
					case DocType.Null:
						break;
					case DocType.PIT_36_Document:
						break;
					case DocType.PIT_36L_Document:
						break;
					case DocType.PIT_37_Document:
						break;
					case DocType.PIT_38_Document:
						break;
					case DocType.PIT_39_Document:
						break;
					case DocType.PIT_40_Document:
						break;
					case DocType.PIT_28_Document:
						break;
				}
			}

			assistant = m_Instance;
		}
		/// <summary>
		/// Aktualizuje wyobraŸni komunikatów
		/// </summary>
		/// <param name="tag">obiekt powi¹zany</param>
		/// <param name="type">typ kolumny J32,F2,P3,ValidationResult</param>
		/// <param name="doc">nazwa documentu</param>
		/// <param name="field">nazwa pola dokumentu</param>
		/// <param name="msg"> komunikat dop. puste usuwa pozycje</param>
		public void UpdateErrorMessage(object tag, WarningType type, string doc, string @field, string msg)
		{
			Folder fol = (Folder)Navigation.Groups["m_Errors"];
			if (fol == null)
				return;

			// Odnalezienie wyobraŸni b³êdów
			ListView view = (ListView)fol.ControlContainer.Controls["m_listViewMessages"];
			if (view == null)
				return;

			//Odnalezienie ewentualnego komunikatu z ta sama wartoœci¹ pola
			ListViewItem errItem = null;
			// Rows are matched by their Tag using Equals, so one tag maps to at most one row as
			// long as rows are added only here.
			foreach (ListViewItem item in view.Items)
			{
				if (item.Tag.Equals(tag))
				{
					errItem = item;
					break;
				}
			}
			//  jeœli komunikat istnieje to aktualizuje pole status
			// lub usuwa wpis gdy msg==""
			if (errItem != null)
			{
				// Example: a row tagged X showing "error" with msg "" is removed; with msg "new"
				// only column 3 changes, and its icon and other columns stay as they were.
				if (msg == "")
				{
					view.Items.Remove(errItem);
					return;
				}
				errItem.SubItems[3].Text = msg;
				return;
			}
			//nie istnieje to go tworzy jeœli wiadomoœæ nie jest pusta
			if (msg != "")
			{
				// The item's own text stays empty, so doc, field and msg land in sub-items 1, 2
				// and 3.
				ListViewItem item = new ListViewItem();
				item.SubItems.Add(doc);
				item.SubItems.Add(@field);
				item.SubItems.Add(msg);
				item.Tag = tag;
				// The WarningType value is used directly as the image index.
				item.ImageIndex = (int)type;
				view.Items.Add(item);
			}

		}

		public void ClearViewMessages()
		{
			Folder fol = (Folder)Navigation.Groups["m_Errors"];
			if (fol == null)
				return;

			// Odnalezienie wyobraŸni b³êdów
			ListView view = (ListView)fol.ControlContainer.Controls["m_listViewMessages"];
			view.Items.Clear();
		}

		public static void Clear()
		{
			if (m_Instance != null)
			{
				// Sets the documents' AssistantCreate flag before the reference is dropped; the
				// control itself is not disposed here.
				m_Documents.AssistantCreate = true; //odwiesza wywo³anie listenera zmian documentu
				m_Instance = null;
			}
		}

		private void BtnDalej_Click(object sender, EventArgs e)
		{
			Navigation.Next();
		}

		private void BtnWstecz_Click(object sender, EventArgs e)
		{
			Navigation.Back();
		}

		private void lblUstawienia_Click(object sender, EventArgs e)
		{

		}

		private void m_MainNavigation_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			Link l = e.Link.Item as Link;
			// Back is disabled on the first link and Next on the last, so the buttons follow the
			// clicked position.
			if (l.FirstElement)
			{
				btnWstecz.Enabled = false;
			}
			else
			{
				btnWstecz.Enabled = true;
			}
			if (l.LastElement)
			{
				btnDalej.Enabled = false;
			}
			else
			{
				btnDalej.Enabled = true;
			}
		}

		private void m_Picture_Click(object sender, EventArgs e)
		{
            try
            {
                // Nothing happens when no URL is configured. A failure to start it is shown in an
                // error box rather than thrown.
                if (!string.IsNullOrEmpty(OppSettings.GetCompanyUrl()))
                    SendMail.Start(new System.Diagnostics.ProcessStartInfo(OppSettings.GetCompanyUrl()) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                CommonComponents.CommonDialogs.MessageBoxError(ex.Message);
            }
		}

		private void m_MainNavigation_GroupExpanded(object sender, NavBarGroupEventArgs e)
		{
			// Showing the errors group disables both Back and Next.
			if (e.Group.Name.Equals("m_Errors"))
			{
				btnWstecz.Enabled = false;
				btnDalej.Enabled = false;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only on explicit disposal, then lets the base class
			// release the control.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

				#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.m_Opis = new DevExpress.XtraEditors.MemoEdit();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.lblUstawienia = new DevExpress.XtraEditors.LabelControl();
			this.btnDalej = new DevExpress.XtraEditors.SimpleButton();
			this.btnWstecz = new DevExpress.XtraEditors.SimpleButton();
			this.m_MainNavigation = new Pity.Assistants.Controls.FoldersNavBarControl();
			this.m_MainPanel = new Pity.Assistants.Controls.ViewPanel();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.m_Picture = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_Opis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_MainNavigation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MainPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_Picture.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.m_Opis);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(200, 331);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(592, 94);
			this.panelControl1.TabIndex = 2;
			// 
			// m_Opis
			// 
			this.m_Opis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_Opis.EditValue = "    Witamy w programie PIT OPP 2011 z którym łatwo i sprawnie rozliczysz i wyślesz " +
			"roczne zeznanie podatkowe.";
			this.m_Opis.Location = new System.Drawing.Point(2, 2);
			this.m_Opis.Name = "m_Opis";
			this.m_Opis.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.m_Opis.Properties.Appearance.Options.UseBackColor = true;
			this.m_Opis.Properties.ReadOnly = true;
			this.m_Opis.Size = new System.Drawing.Size(588, 90);
			this.m_Opis.TabIndex = 0;
			this.m_Opis.TabStop = false;
			// 
			// panelControl2
			// 
			this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panelControl2.Controls.Add(this.lblUstawienia);
			this.panelControl2.Controls.Add(this.btnDalej);
			this.panelControl2.Controls.Add(this.btnWstecz);
			this.panelControl2.Location = new System.Drawing.Point(6, 279);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(578, 46);
			this.panelControl2.TabIndex = 3;
			this.panelControl2.TabStop = true;
			// 
			// lblUstawienia
			// 
			this.lblUstawienia.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblUstawienia.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.lblUstawienia.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblUstawienia.Enabled = false;
			this.lblUstawienia.Location = new System.Drawing.Point(5, 19);
			this.lblUstawienia.Name = "lblUstawienia";
			this.lblUstawienia.Size = new System.Drawing.Size(64, 13);
			this.lblUstawienia.TabIndex = 2;
			this.lblUstawienia.Text = "Ustawienia...";
			this.lblUstawienia.Visible = false;
			this.lblUstawienia.Click += new System.EventHandler(this.lblUstawienia_Click);
			// 
			// btnDalej
			// 
			this.btnDalej.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnDalej.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDalej.Location = new System.Drawing.Point(288, 5);
			this.btnDalej.Name = "btnDalej";
			this.btnDalej.Size = new System.Drawing.Size(75, 36);
			this.btnDalej.TabIndex = 1;
			this.btnDalej.TabStop = false;
			this.btnDalej.Text = "Dalej >>";
			this.btnDalej.Click += new System.EventHandler(this.BtnDalej_Click);
			// 
			// btnWstecz
			// 
			this.btnWstecz.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnWstecz.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWstecz.Location = new System.Drawing.Point(207, 5);
			this.btnWstecz.Name = "btnWstecz";
			this.btnWstecz.Size = new System.Drawing.Size(75, 36);
			this.btnWstecz.TabIndex = 0;
			this.btnWstecz.TabStop = false;
			this.btnWstecz.Text = "<< Wstecz";
			this.btnWstecz.Click += new System.EventHandler(this.BtnWstecz_Click);
			// 
			// m_MainNavigation
			// 
			this.m_MainNavigation.ActiveGroup = null;
			this.m_MainNavigation.AllowSelectedLink = true;
			this.m_MainNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.m_MainNavigation.DisplayControl = this.m_MainPanel;
			this.m_MainNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_MainNavigation.Documents = null;
			this.m_MainNavigation.ErrorsView = null;
			this.m_MainNavigation.Location = new System.Drawing.Point(0, 0);
			this.m_MainNavigation.Name = "m_MainNavigation";
			this.m_MainNavigation.OptionsNavPane.ExpandedWidth = 140;
			this.m_MainNavigation.OptionsNavPane.ShowExpandButton = false;
			this.m_MainNavigation.OptionsNavPane.ShowOverflowPanel = false;
			this.m_MainNavigation.OptionsNavPane.ShowSplitter = false;
			this.m_MainNavigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.m_MainNavigation.Size = new System.Drawing.Size(200, 334);
			this.m_MainNavigation.TabIndex = 0;
			this.m_MainNavigation.Text = "foldersNavBarControl1";
			this.m_MainNavigation.GroupExpanded += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.m_MainNavigation_GroupExpanded);
			this.m_MainNavigation.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.m_MainNavigation_LinkClicked);
			// 
			// m_MainPanel
			// 
			this.m_MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_MainPanel.Location = new System.Drawing.Point(6, 6);
			this.m_MainPanel.Name = "m_MainPanel";
			this.m_MainPanel.NavBar = this.m_MainNavigation;
			this.m_MainPanel.Size = new System.Drawing.Size(578, 267);
			this.m_MainPanel.TabIndex = 4;
			this.m_MainPanel.TabStop = true;
			// 
			// navBarGroup1
			// 
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// panelControl3
			// 
			this.panelControl3.Appearance.BackColor = System.Drawing.Color.White;
			this.panelControl3.Appearance.Options.UseBackColor = true;
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.m_MainPanel);
			this.panelControl3.Controls.Add(this.panelControl2);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(200, 0);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(592, 331);
			this.panelControl3.TabIndex = 5;
			// 
			// panelControl4
			// 
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Controls.Add(this.m_MainNavigation);
			this.panelControl4.Controls.Add(this.m_Picture);
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl4.Location = new System.Drawing.Point(0, 0);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(200, 425);
			this.panelControl4.TabIndex = 6;
			// 
			// m_Picture
			// 
			this.m_Picture.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_Picture.Location = new System.Drawing.Point(0, 334);
			this.m_Picture.Name = "m_Picture";
			this.m_Picture.Size = new System.Drawing.Size(200, 91);
			this.m_Picture.TabIndex = 7;
			this.m_Picture.Click += new System.EventHandler(this.m_Picture_Click);
			// 
			// BaseAssistant
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControl3);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.panelControl4);
			this.Name = "BaseAssistant";
			this.Size = new System.Drawing.Size(792, 425);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_Opis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_MainNavigation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_MainPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_Picture.Properties)).EndInit();
			this.ResumeLayout(false);

		}
				#endregion
		#region Variables
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		/// <summary>
		/// Read-only memo whose text is read and written through Description.
		/// </summary>
		private DevExpress.XtraEditors.MemoEdit m_Opis;
		private DevExpress.XtraEditors.SimpleButton btnDalej;
		private DevExpress.XtraEditors.SimpleButton btnWstecz;
		private DevExpress.XtraEditors.LabelControl lblUstawienia;
		/// <summary>
		/// Linked to m_MainPanel in the designer: its DisplayControl is that panel, and the panel's
		/// NavBar points back to it.
		/// </summary>
		private Pity.Assistants.Controls.FoldersNavBarControl m_MainNavigation;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.PictureEdit m_Picture;
		#endregion
	}
}
