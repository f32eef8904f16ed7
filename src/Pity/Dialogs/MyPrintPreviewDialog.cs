using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Pity.Dialogs
{
	public partial class MyPrintPreviewDialog : PrintPreviewDialog
	{
		public MyPrintPreviewDialog()
		{
			InitializeComponent();
			// Init runs after InitializeComponent, so its size of 800x600 replaces the designer's
			// ClientSize of 400x300.
			Init();
		}

		/// <summary>
		/// Toolbar items are reached by position in the ToolStrip at Controls[1] (.NET's layout);
		/// Mono's dialog has a ToolBar at Controls[0] instead, which keeps its buttons.
		/// </summary>
		private void Init()
		{
			if (this.Controls[1] is ToolStrip)
			{
				//print 
				((ToolStrip)this.Controls[1]).Items[2].Visible = false;
				//print page setup
				((ToolStrip)this.Controls[1]).Items[3].Visible = false;
				//one page
				((ToolStrip)this.Controls[1]).Items[4].Visible = false;
				//two pages
				((ToolStrip)this.Controls[1]).Items[5].Visible = false;
				//three pages
				((ToolStrip)this.Controls[1]).Items[6].Visible = false;
				//four pages
				((ToolStrip)this.Controls[1]).Items[7].Visible = false;
				//change print image
				((ToolStrip)this.Controls[1]).Items[0].Image = Properties.Resources.print;
				((ToolStrip)this.Controls[1]).Items[0].ToolTipText = "Szybki wydruk";
				//change zoom image
				((ToolStrip)this.Controls[1]).Items[1].Image = Properties.Resources._btnZoom_Image;
				((ToolStrip)this.Controls[1]).Items[1].ToolTipText = "Powiększ";
				//close
				((ToolStrip)this.Controls[1]).Items[9].ToolTipText = "Zamknij";
				((ToolStrip)this.Controls[1]).Items[9].Text = "Zamknij";
				//page string
				((ToolStrip)this.Controls[1]).Items[11].Text = "Strona";
			}

			this.PrintPreviewControl.BackColor = Color.MintCream;

			this.StartPosition = FormStartPosition.CenterParent;
			this.Size = new Size(800, 600);
			this.ShowIcon = false;
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		private void MyPrintPreviewDialog_Activated(object sender, EventArgs e)
		{
		}
	}
}
