using System.Windows.Forms;

namespace Pity
{
	/// <summary>
	/// Klasa służąca do zmiany ku rsora. W taki sposób że jest to uniwersalne rozwiązanie
	/// </summary>
	public class WaitCursor
	{
		/// <summary>
		/// Wyświetla wskaźnik czekania z uruchomioną aplikacją.
		/// </summary>
		public static void Show()
		{
			// Nothing here restores the cursor; Windows Forms resets Cursor.Current once messages
			// are processed again.
			Cursor.Current = Cursors.WaitCursor;
		}
	}


}
