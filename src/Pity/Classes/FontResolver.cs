using System.IO;
using PdfSharp.Fonts;

namespace Pity.Classes
{
	/// <summary>
	/// Gives PDFsharp the font files it cannot read through GDI under Mono: "Arial" and every
	/// other family the forms name are served by Liberation Sans (fonts-liberation2), which has
	/// Arial's metrics.
	/// </summary>
	public class FontResolver : IFontResolver
	{
		private const string FontFolder = "/usr/share/fonts/truetype/liberation2/";

		public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
		{
			string style = isBold ? (isItalic ? "BoldItalic" : "Bold") : (isItalic ? "Italic" : "Regular");
			return new FontResolverInfo("LiberationSans-" + style);
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(FontFolder + faceName + ".ttf");
		}
	}
}
