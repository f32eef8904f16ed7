/*
 * Draws every image the program shows at run time in code: flat filled rectangles, outlined
 * squares for icons, and outlined, captioned buttons for the start page, each sized to where it is
 * shown. Every property getter calls one of three drawing helpers. Each read returns a newly
 * created Bitmap that the caller owns, so two reads never share an object.
 */
using System.Drawing;

namespace Pity.Properties
{
	/// <summary>
	/// Obrazki programu. Zastępcze: jednolite prostokąty rysowane w kodzie (przyciski strony
	/// startowej z podpisem), w rozmiarach miejsc, w których są wyświetlane.
	/// </summary>
	internal class Resources
	{
		#region Rysowanie
		/// <summary>
		/// The other helpers build on this: it makes a width by height bitmap cleared to one colour
		/// and disposes the Graphics before the bitmap is returned.
		/// </summary>
		static Bitmap Placeholder(int width, int height, Color color)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(color);
			}
			return bitmap;
		}

		static Bitmap Icon(int size)
		{
			Bitmap bitmap = Placeholder(size, size, Color.Gainsboro);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The outline is drawn at size - 1 because a rectangle of width w covers pixels 0
				// to w; for Icon(16) the border runs over pixels 0 to 15, the last ones inside the
				// bitmap.
				g.DrawRectangle(Pens.Gray, 0, 0, size - 1, size - 1);
			}
			return bitmap;
		}

		static Bitmap Button(string text, bool hover)
		{
			// Both states share the 258 by 37 size and the caption and differ only in fill colour,
			// so a hover image can replace the normal one in the same spot.
			Bitmap bitmap = Placeholder(258, 37, hover ? Color.LightSteelBlue : Color.Gainsboro);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Font font = new Font("Arial", 10f, FontStyle.Bold))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				g.DrawRectangle(Pens.Gray, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
				g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, bitmap.Width, bitmap.Height), format);
			}
			return bitmap;
		}
		#endregion

		#region Strona startowa
		internal static Bitmap left
		{
			get { return Placeholder(126, 337, Color.WhiteSmoke); }
		}

		internal static Bitmap _1
		{
			get { return Button("Nowy zestaw", false); }
		}

		internal static Bitmap _1_hover
		{
			get { return Button("Nowy zestaw", true); }
		}

		internal static Bitmap _2
		{
			get { return Button("Otwórz zestaw", false); }
		}

		internal static Bitmap _2_hover
		{
			get { return Button("Otwórz zestaw", true); }
		}

		internal static Bitmap _3
		{
			get { return Button("Kreator", false); }
		}

		internal static Bitmap _3_hover
		{
			get { return Button("Kreator", true); }
		}

		internal static Bitmap _4
		{
			get { return Button("Aktualizacja", false); }
		}

		internal static Bitmap _4_hover
		{
			get { return Button("Aktualizacja", true); }
		}
		#endregion

		#region Ikony
		internal static Bitmap _btnZoom_Image
		{
			get { return Icon(16); }
		}

		internal static Bitmap Erase16
		{
			get { return Icon(16); }
		}

		internal static Bitmap info16
		{
			get { return Icon(16); }
		}

		internal static Bitmap print
		{
			get { return Icon(16); }
		}

		internal static Bitmap save16
		{
			get { return Icon(16); }
		}

		internal static Bitmap settings
		{
			get { return Icon(16); }
		}

		internal static Bitmap update
		{
			get { return Icon(32); }
		}
		#endregion
	}
}
