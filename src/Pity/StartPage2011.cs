using System;
using System.Drawing;
using System.Windows.Forms;
using Pity.Controls;

namespace Pity
{
	/// <summary>
	/// Start tab: the banner, left strip and bottom panel of StartPage, with a row of six tiles
	/// (Start) in place of its four hover panels.
	/// </summary>
	public class StartPage2011 : StartPage
	{
		private StartPageTiles m_start = new StartPageTiles();

		public StartPageTiles Start
		{
			get { return m_start; }
		}

		public StartPage2011()
		{
			tabPage.Controls.Remove(PanelNew);
			tabPage.Controls.Remove(PanelOpen);
			tabPage.Controls.Remove(PanelWizard);
			tabPage.Controls.Remove(PanelUpdate);

			// Below the 213 px banner, right of the 126 px strip, above the bottom panel (394).
			m_start.Location = new Point(136, 240);
			tabPage.Controls.Add(m_start);
		}
	}

	/// <summary>
	/// The tiles of the start tab; each raises its own event.
	/// </summary>
	public class StartPageTiles : FlowLayoutPanel
	{
		public event EventHandler NowyClick;
		public event EventHandler OtworzClick;
		public event EventHandler KreatorClick;
		public event EventHandler UstawieniaClick;
		public event EventHandler EdeklaracjeClick;
		public event EventHandler SzukajClick;

		public StartPageTiles()
		{
			Name = "m_start";
			BackColor = Color.White;
			Size = new Size(6 * 147, 100);
			Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			AddTile("Nowy zestaw", delegate(object sender, EventArgs e) { Raise(NowyClick, sender, e); });
			AddTile("Otwórz zestaw", delegate(object sender, EventArgs e) { Raise(OtworzClick, sender, e); });
			AddTile("Kreator zestawu", delegate(object sender, EventArgs e) { Raise(KreatorClick, sender, e); });
			AddTile("Ustawienia", delegate(object sender, EventArgs e) { Raise(UstawieniaClick, sender, e); });
			AddTile("eDeklaracje", delegate(object sender, EventArgs e) { Raise(EdeklaracjeClick, sender, e); });
			AddTile("Szukaj zestawu", delegate(object sender, EventArgs e) { Raise(SzukajClick, sender, e); });
		}

		private void AddTile(string text, EventHandler click)
		{
			StartPageButton tile = new StartPageButton();
			tile.Text = text;
			tile.Click += click;
			Controls.Add(tile);
		}

		private static void Raise(EventHandler handler, object sender, EventArgs e)
		{
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
