using System;
using System.Data;
using System.IO;

namespace Pity
{
	/// <summary>
	/// Zapis i odczyt danych programu (rejestr podatników, historia e-deklaracji) w plikach XML
	/// folderu Data programu, tego samego, w którym import szuka danych poprzedniej wersji.
	/// </summary>
	public static class DataSetFile
	{
		#region Metody
		/// <summary>
		/// Pełna ścieżka pliku w folderze Data programu.
		/// </summary>
		static string GetDataPath(string fileName)
		{
			return Path.Combine(Path.Combine(Document.GetPathToSoftware(), "Data"), fileName);
		}

		/// <summary>
		/// Wczytuje plik do zbioru danych. Brak pliku (np. przed pierwszym zapisem) zostawia zbiór
		/// pusty.
		/// </summary>
		public static void ReadData(DataSet ds, string fileName)
		{
			string path = GetDataPath(fileName);
			if (File.Exists(path))
			{
				ds.ReadXml(path);
			}
		}

		/// <summary>
		/// Zapisuje zbiór danych do pliku, zakładając folder Data, jeśli go nie ma.
		/// </summary>
		public static void WriteData(DataSet ds, string fileName)
		{
			string path = GetDataPath(fileName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			ds.WriteXml(path);
		}
		#endregion
	}
}
