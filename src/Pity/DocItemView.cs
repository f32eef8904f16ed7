using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pity
{
	/// <summary>
	/// View of the selected form: its pages one under another (View), a strip of page thumbnails
	/// with the logo below it, a strip of page links and the list of messages of the whole set.
	/// </summary>
	public class DocItemView : UserControl
	{
		#region Fields
		private const int PageMargin = 10;

		private Document m_document;
		private DocumentPanel m_view;
		private DocumentPanel m_panelPreview;
		private Panel m_panelLeft;
		private PictureEdit m_picture;
		private FlowLayoutPanel m_panelLinks;
		private Splitter m_splitter;
		private ListView m_listViewMessages;
		#endregion

		#region Constructor
		public DocItemView()
		{
			m_view = new DocumentPanel();
			m_view.Name = "m_view";
			m_view.Dock = DockStyle.Fill;
			m_view.BackColor = SystemColors.AppWorkspace;
			m_view.AutoScrollMargin = new Size(0, PageMargin);
			m_view.DocumentScroll += new EventHandler(View_DocumentScroll);
			m_view.Resize += new EventHandler(View_Resize);

			m_panelPreview = new DocumentPanel();
			m_panelPreview.Name = "m_panelPreview";
			m_panelPreview.Dock = DockStyle.Fill;
			m_panelPreview.BackColor = SystemColors.AppWorkspace;
			m_panelPreview.AutoScrollMargin = new Size(0, PageMargin);
			m_panelPreview.DocumentThumbClick += new DocumentThumbClickEventHandler(Preview_DocumentThumbClick);
			m_panelPreview.Resize += new EventHandler(Preview_Resize);

			m_picture = new PictureEdit();
			m_picture.Name = "m_picture";
			m_picture.Dock = DockStyle.Bottom;
			m_picture.Size = new Size(200, 91);
			m_picture.SizeMode = PictureBoxSizeMode.Zoom;

			m_panelLeft = new Panel();
			m_panelLeft.Name = "m_panelLeft";
			m_panelLeft.Dock = DockStyle.Left;
			m_panelLeft.Width = 200;
			m_panelLeft.Controls.Add(m_panelPreview);
			m_panelLeft.Controls.Add(m_picture);

			m_panelLinks = new FlowLayoutPanel();
			m_panelLinks.Name = "m_panelLinks";
			m_panelLinks.Dock = DockStyle.Top;
			m_panelLinks.AutoSize = true;
			m_panelLinks.WrapContents = true;

			m_listViewMessages = new ListView();
			m_listViewMessages.Name = "m_listViewMessages";
			m_listViewMessages.Dock = DockStyle.Bottom;
			m_listViewMessages.Height = 120;
			m_listViewMessages.Columns.Add("", 20);
			m_listViewMessages.Columns.Add("Dek", 80);
			m_listViewMessages.Columns.Add("Pole", 50);
			m_listViewMessages.Columns.Add("Wiadomość", 600);
			m_listViewMessages.FullRowSelect = true;
			m_listViewMessages.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			m_listViewMessages.HideSelection = false;
			m_listViewMessages.MultiSelect = false;
			m_listViewMessages.View = System.Windows.Forms.View.Details;

			m_splitter = new Splitter();
			m_splitter.Dock = DockStyle.Bottom;

			// Docking runs from the last added control: the left strip takes the full height, the
			// messages the bottom of the rest, the pages fill what remains.
			Controls.Add(m_view);
			Controls.Add(m_panelLinks);
			Controls.Add(m_splitter);
			Controls.Add(m_listViewMessages);
			Controls.Add(m_panelLeft);
			Dock = DockStyle.Fill;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Controls[i] is the PagePanel of page i of the shown document.
		/// </summary>
		public DocumentPanel View
		{
			get { return m_view; }
		}

		public PictureEdit Picture
		{
			get { return m_picture; }
		}

		/// <summary>
		/// One item per message, Tag = the PageField it is about.
		/// </summary>
		public ListView MessagesView
		{
			get { return m_listViewMessages; }
		}
		#endregion

		#region Document
		/// <summary>
		/// Shows the pages of the document. Each page keeps its panels, made on its first showing,
		/// so edits and the loaded PDF are not made twice.
		/// </summary>
		public void SetDocument(Document document)
		{
			m_document = document;

			m_view.Controls.Clear();
			m_panelPreview.Controls.Clear();
			m_panelLinks.Controls.Clear();
			m_view.AutoScrollPosition = new Point(0, 0);
			m_panelPreview.AutoScrollPosition = new Point(0, 0);

			for (int i = 0; i < document.Pages.Count; i++)
			{
				Page page = document.Pages[i];

				PagePanel panel = page.PagePanel;
				if (panel == null)
				{
					panel = new PagePanel(true);
					panel.SetPage(page);
				}
				panel.Tag = i;
				page.SetPagePanel(panel);
				m_view.Controls.Add(panel);

				PagePanel preview = page.PagePanelPreview;
				if (preview == null)
				{
					preview = new PagePanel(false);
					preview.SetPage(page);
					page.SetPagePanelPreview(preview);
				}
				m_panelPreview.Controls.Add(preview);

				LinkLabel link = new LinkLabel();
				link.AutoSize = true;
				link.Text = string.Format("Strona {0}", i + 1);
				link.Tag = i;
				link.LinkClicked += new LinkLabelLinkClickedEventHandler(Link_LinkClicked);
				m_panelLinks.Controls.Add(link);
			}

			LayoutPages(m_view, true);
			LayoutPages(m_panelPreview, true);
			m_view.FireDocumentScroll();
		}

		public Document GetDocument()
		{
			return m_document;
		}
		#endregion

		#region Page layout and scrolling
		/// <summary>
		/// Stacks the page panels of a DocumentPanel, as wide as its client area allows; a panel
		/// whose width changes is initialized again (height and scale follow the width).
		/// </summary>
		private void LayoutPages(DocumentPanel container, bool initialize)
		{
			int width = container.Width - SystemInformation.VerticalScrollBarWidth - 2 * PageMargin - 4;
			if (width < 100)
			{
				width = 100;
			}

			Point scroll = container.AutoScrollPosition;
			int y = PageMargin;

			container.SuspendLayout();
			foreach (PagePanel panel in container.Controls)
			{
				if (initialize || panel.Width != width)
				{
					panel.Width = width;
					panel.Initialize();
				}
				panel.Location = new Point(PageMargin + scroll.X, y + scroll.Y);
				y += panel.Height + PageMargin;
			}
			container.ResumeLayout(true);
		}

		private void View_Resize(object sender, EventArgs e)
		{
			LayoutPages(m_view, false);
			m_view.FireDocumentScroll();
		}

		private void Preview_Resize(object sender, EventArgs e)
		{
			LayoutPages(m_panelPreview, false);
		}

		/// <summary>
		/// Top of a page panel in the coordinates of the whole (scrolled) content.
		/// </summary>
		private int GetPageTop(Control panel)
		{
			return panel.Top - m_view.AutoScrollPosition.Y;
		}

		private void ScrollViewTo(int y)
		{
			m_view.AutoScrollPosition = new Point(-m_view.AutoScrollPosition.X, Math.Max(0, y));
			m_view.FireDocumentScroll();
		}

		public float GetScaleFactor()
		{
			if (m_view.Controls.Count > 0)
			{
				return ((PagePanel)m_view.Controls[0]).ScaleFactor;
			}
			return 1.0F;
		}

		/// <summary>
		/// The (negative) AutoScrollPosition.Y of the pages; SetAutoScrollPosition takes it back
		/// with the sign turned.
		/// </summary>
		public float GetAutoScrollPosition()
		{
			return m_view.AutoScrollPosition.Y;
		}

		public void SetAutoScrollPosition(float y)
		{
			m_view.PerformLayout();
			ScrollViewTo((int)y);
		}

		/// <summary>
		/// Brings the field being edited into view (not every runtime scrolls to the control that
		/// gets the focus) and reports the scroll.
		/// </summary>
		public void FireDocumentScroll()
		{
			int pageIndex;
			int fieldIndex;
			if (m_document != null && m_document.FindEditField(out pageIndex, out fieldIndex))
			{
				Control edit = m_document.Pages[pageIndex].GetField(fieldIndex).EditControl;
				Rectangle r = m_view.RectangleToClient(edit.RectangleToScreen(edit.ClientRectangle));
				if (r.Top < 0 || r.Bottom > m_view.ClientSize.Height)
				{
					ScrollViewTo(r.Top - m_view.AutoScrollPosition.Y - m_view.ClientSize.Height / 2);
					return;
				}
			}
			m_view.FireDocumentScroll();
		}

		/// <summary>
		/// Marks on each thumbnail the part of its page that is in sight and shows in the main
		/// window the number of the page in the middle of the view.
		/// </summary>
		private void View_DocumentScroll(object sender, EventArgs e)
		{
			int top = -m_view.AutoScrollPosition.Y;
			int bottom = top + m_view.ClientSize.Height;
			int middle = (top + bottom) / 2;
			int current = -1;

			for (int i = 0; i < m_view.Controls.Count; i++)
			{
				PagePanel panel = (PagePanel)m_view.Controls[i];
				int pageTop = GetPageTop(panel);
				int from = Math.Max(pageTop, top);
				int to = Math.Min(pageTop + panel.Height, bottom);

				PagePanel preview = panel.Page.PagePanelPreview;
				if (preview != null && panel.Height > 0)
				{
					Rectangle zoom = Rectangle.Empty;
					if (to > from)
					{
						float scale = (float)preview.Height / panel.Height;
						zoom = new Rectangle(1, (int)((from - pageTop) * scale), preview.ClientSize.Width - 3, (int)((to - from) * scale) - 1);
					}
					preview.SetZoomRectangle(zoom);
				}

				if (current == -1 && middle < pageTop + panel.Height + PageMargin)
				{
					current = i;
				}
			}

			if (current != -1 && Program.m_formMain != null)
			{
				Program.m_formMain.SetPageNumber(current + 1);
			}
		}

		/// <summary>
		/// A click on a thumbnail brings the clicked place of the page to the middle of the view.
		/// </summary>
		private void Preview_DocumentThumbClick(float fraction, int pageNumber)
		{
			foreach (PagePanel panel in m_view.Controls)
			{
				if (panel.Page.PageNumber == pageNumber)
				{
					ScrollViewTo(GetPageTop(panel) + (int)(fraction * panel.Height) - m_view.ClientSize.Height / 2);
					return;
				}
			}
		}

		private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Control panel = m_view.Controls[(int)((Control)sender).Tag];
			ScrollViewTo(GetPageTop(panel) - PageMargin);
		}

		public void SetPageThumbsVisible(bool visible)
		{
			m_panelLeft.Visible = visible;
		}

		public void SetPagelinkVisible(bool visible)
		{
			m_panelLinks.Visible = visible;
		}
		#endregion

		#region Messages
		/// <summary>
		/// One item per field: a new message replaces the old one, an empty message removes it.
		/// The image is the WarningType (0 info, 1 warning, 2 error, 3 critical).
		/// </summary>
		public void UpdateErrorMessage(PageField pf, WarningType type, string docTitle, string fieldName, string msg)
		{
			ListViewItem errItem = null;
			foreach (ListViewItem item in m_listViewMessages.Items)
			{
				if (item.Tag.Equals(pf))
				{
					errItem = item;
					break;
				}
			}

			if (errItem != null)
			{
				if (string.IsNullOrEmpty(msg))
				{
					m_listViewMessages.Items.Remove(errItem);
					return;
				}
				errItem.SubItems[3].Text = msg;
				errItem.ImageIndex = (int)type;
				return;
			}

			if (!string.IsNullOrEmpty(msg))
			{
				ListViewItem item = new ListViewItem();
				item.SubItems.Add(docTitle);
				item.SubItems.Add(fieldName);
				item.SubItems.Add(msg);
				item.Tag = pf;
				item.ImageIndex = (int)type;
				m_listViewMessages.Items.Add(item);
			}
		}

		public void ClearViewMessages()
		{
			m_listViewMessages.Items.Clear();
		}

		/// <summary>
		/// Warnings, errors and critical errors; information messages are not counted.
		/// </summary>
		public int GetErrorsCount()
		{
			int count = 0;
			foreach (ListViewItem item in m_listViewMessages.Items)
			{
				if (item.ImageIndex >= (int)WarningType.Warning)
				{
					count++;
				}
			}
			return count;
		}
		#endregion
	}
}
