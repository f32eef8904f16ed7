/*
 * A Panel that paints with double buffering and turns scroll-thumb tracking into final-position
 * scroll messages.
 */
using System;
using System.Windows.Forms;

namespace Pity.Controls
{
	public partial class DoubleBufferPanel : Panel
	{
		public DoubleBufferPanel()
		{
			InitializeComponent();

			// istotne
			this.DoubleBuffered = true;

			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.UpdateStyles();
		}

		const int WM_HSCROLL = 0x114;
		const int WM_VSCROLL = 0x115;
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_HSCROLL ||
					m.Msg == WM_VSCROLL)
			{
				// Low word 5 is SB_THUMBTRACK; it is rewritten to SB_THUMBPOSITION (4), and the
				// high-word position is kept.
				if (((int)m.WParam & 0xFFFF) == 5)
				{
					m.WParam = (IntPtr)(((int)m.WParam & unchecked((int)0xFFFF0000)) | 4);
				}
			}
			base.WndProc(ref m);
		}
	}
}
