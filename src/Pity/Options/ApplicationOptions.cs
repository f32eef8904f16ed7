/*
 * Holds the application's options in memory and persists them as XML through XmlSerializer in
 * appData.xml under the software path. Load replaces Data with the file's contents, and Save
 * writes Data back to the same path.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Pity.Options
{
	public class ApplicationOptions
	{

		#region Private members.
		/// <summary>
		/// Starts with defaults, so Data is usable even when Load finds no file.
		/// </summary>
		private OptionsData m_Data = new OptionsData();
		#endregion

		#region Konstruktor
		#endregion

		#region Metody

		#region Options.

		#region Properties.
		public OptionsData Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}
		#endregion

		#region Load.
		public void Load()
		{
			String path = Path.Combine(Document.GetPathToSoftware(), "appData.xml");

			// A missing or empty file leaves the current Data unchanged.
			if (File.Exists(path))
			{
				FileStream file = new FileStream(path, FileMode.Open);

				if (file.Length > 0)
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					// DTDs are ignored and no resolver is set, so the reader fetches no external
					// entities.
					settings.DtdProcessing = DtdProcessing.Ignore;
					settings.XmlResolver = null;

					XmlSerializer serializer = new XmlSerializer(typeof(OptionsData));
					m_Data = (OptionsData)serializer.Deserialize(XmlReader.Create(file, settings));
				}

				file.Close();
			}
		}
		#endregion

		#region Save.
		public void Save()
		{
			String path = Path.Combine(Document.GetPathToSoftware(), "appData.xml");
			// FileMode.Create overwrites any existing file.
			FileStream file = new FileStream(path, FileMode.Create);

			{
				XmlSerializer serializer = new XmlSerializer(typeof(OptionsData));
				serializer.Serialize(file, m_Data);
			}

			file.Close();
		}
		#endregion

		#endregion

		#endregion
	}
}
