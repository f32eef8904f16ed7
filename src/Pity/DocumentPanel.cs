using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
	public delegate void DocumentThumbClickEventHandler(float fraction, int pageNumber);

	/// <summary>
	/// Scrollable column of PagePanels; Controls[i] is the panel of page i. The view of a form
	/// and the strip of page thumbnails ("m_panelPreview") are both DocumentPanels.
	/// </summary>
	public class DocumentPanel : Panel
	{
		/// <summary>
		/// Raised whenever the visible part may have changed: scroll bar, mouse wheel, a jump to
		/// a page.
		/// </summary>
		public event EventHandler DocumentScroll;

		/// <summary>
		/// Raised by a thumbnail click with the clicked height as a fraction of the page.
		/// </summary>
		public event DocumentThumbClickEventHandler DocumentThumbClick;

		public DocumentPanel()
		{
			AutoScroll = true;
			DoubleBuffered = true;
		}

		public void FireDocumentScroll()
		{
			if (DocumentScroll != null)
			{
				DocumentScroll(this, EventArgs.Empty);
			}
		}

		public void FireDocumentThumbClick(float fraction, int pageNumber)
		{
			if (DocumentThumbClick != null)
			{
				DocumentThumbClick(fraction, pageNumber);
			}
		}

		#region Scrolling
		/// <summary>
		/// A page panel getting the focus (a click on the page) keeps the view where it is; only a
		/// jump to the page (PagePanel.IsScrollable, FormMain.GoToPage) brings its top into view.
		/// </summary>
		protected override Point ScrollToControl(Control activeControl)
		{
			PagePanel panel = activeControl as PagePanel;
			if (panel != null && !panel.IsScrollable)
			{
				return DisplayRectangle.Location;
			}
			return base.ScrollToControl(activeControl);
		}

		/// <summary>
		/// The jump itself: the click that GoToPage performs on a page scrolls it into view here,
		/// as not every runtime scrolls to a control that is given the focus.
		/// </summary>
		private void PagePanel_MouseClick(object sender, MouseEventArgs e)
		{
			PagePanel panel = (PagePanel)sender;
			if (panel.IsScrollable)
			{
				ScrollControlIntoView(panel);
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is PagePanel)
			{
				e.Control.MouseClick += new MouseEventHandler(PagePanel_MouseClick);
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			e.Control.MouseClick -= new MouseEventHandler(PagePanel_MouseClick);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			FireDocumentScroll();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			FireDocumentScroll();
		}
		#endregion
	}
}
