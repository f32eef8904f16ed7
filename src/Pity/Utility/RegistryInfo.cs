using System;
using System.IO;
using Microsoft.Win32;

namespace Utility
{
	/// <summary>
	/// Informacje o instalacji programu: folder, wersja, tytuł i folder poprzedniej wersji.
	/// </summary>
	public static class RegistryInfo
	{
		#region Properties
		/// <summary>
		/// Tytuł z atrybutu AssemblyTitle; bez atrybutu nazwa pliku programu.
		/// </summary>
		public static string AssemblyTitle
		{
			get { return CommonComponents.CommonDialogs.AssemblyTitle; }
		}
		#endregion

		#region Metody
		/// <summary>
		/// Folder programu (Pity.exe) zakończony separatorem, bo wywołujący doklejają do niego
		/// nazwy plików.
		/// </summary>
		public static string GetPathToSoftware()
		{
			string path = Path.GetDirectoryName(typeof(RegistryInfo).Assembly.Location);
			if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				path += Path.DirectorySeparatorChar;
			}
			return path;
		}

		/// <summary>
		/// Wersja programu "a.b.c.d" (porównywana z wersją na serwerze aktualizacji).
		/// </summary>
		public static string GetVersion()
		{
			return typeof(RegistryInfo).Assembly.GetName().Version.ToString();
		}

		/// <summary>
		/// Folder instalacji poprzedniej wersji programu (np. "PIT-OPP 2010"), zapisany przez jej
		/// instalator w rejestrze (klucz deinstalacji, wartość InstallLocation). Zakończony
		/// separatorem. Bez wpisu w rejestrze rzuca wyjątek.
		/// </summary>
		public static string GetPathToLastVersion(string version)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + version))
			{
				if (key == null)
				{
					throw new Exception(String.Format("Nie znaleziono instalacji programu {0}.", version));
				}

				string path = (string)key.GetValue("InstallLocation");
				if (String.IsNullOrEmpty(path))
				{
					throw new Exception(String.Format("Nie znaleziono folderu programu {0}.", version));
				}
				if (!path.EndsWith("\\") && !path.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					path += Path.DirectorySeparatorChar;
				}
				return path;
			}
		}
		#endregion
	}
}
