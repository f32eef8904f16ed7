using System;
using System.IO;
using System.Xml.Serialization;

namespace Utility
{
	/// <summary>
	/// Dane aktywacji programu: klucz wersji profesjonalnej (zapisany w ustawieniach) i plik
	/// licencji Premium-SMS pr1102.xml w folderze programu.
	/// </summary>
	public class ActivationFunctions
	{
		private const string FileName = "pr1102.xml";
		private ActivationData m_activationData = new ActivationData();

		public ActivationData ActivationData
		{
			get { return m_activationData; }
			set { m_activationData = value; }
		}

		private static string GetFilePath()
		{
			return Path.Combine(Pity.Document.GetPathToSoftware(), FileName);
		}

		/// <summary>
		/// Sprawdza budowę klucza aktywacyjnego. Schemat kluczy producenta nie jest znany, więc
		/// żaden klucz nie zostaje przyjęty.
		/// </summary>
		public bool CheckKey(string key, int length)
		{
			return false;
		}

		/// <summary>
		/// Sprawdza, czy klucz został wydany dla podanego NIP. Jak CheckKey: żaden klucz nie
		/// zostaje przyjęty.
		/// </summary>
		public bool CompareKeyNip(string key, string nip)
		{
			return false;
		}

		public void Load()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ActivationData));
			using (StreamReader sr = new StreamReader(GetFilePath()))
			{
				m_activationData = (ActivationData)serializer.Deserialize(sr);
			}
		}

		public void Save()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ActivationData));
			using (StreamWriter sw = new StreamWriter(GetFilePath()))
			{
				serializer.Serialize(sw, m_activationData);
			}
		}

		/// <summary>
		/// Odszyfrowane KeyInfo: "start" w nowej instalacji, potem godzina i minuta zapisu pliku.
		/// </summary>
		public string GetKeyInfo()
		{
			return CryptFunction.Decrypt(m_activationData.KeyInfo);
		}

		/// <summary>
		/// Godzina i minuta ostatniego zapisu pliku licencji, w postaci zapisywanej w KeyInfo.
		/// </summary>
		public string GetModifyDate()
		{
			DateTime dt = File.GetLastWriteTime(GetFilePath());
			return string.Format("{0}{1}", dt.Hour.ToString(), dt.Minute.ToString());
		}

		/// <summary>
		/// Liczba podatników z AppInfo (cyfry na początku, np. "2podatnikow" daje 2); 0, gdy ich
		/// brak.
		/// </summary>
		public int GetAppInfo()
		{
			string text = CryptFunction.Decrypt(m_activationData.AppInfo);
			int i = 0;
			while (i < text.Length && char.IsDigit(text[i]))
			{
				++i;
			}
			return i > 0 ? int.Parse(text.Substring(0, i)) : 0;
		}
	}
}
