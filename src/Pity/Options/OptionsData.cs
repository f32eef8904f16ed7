/*
 * Serializable option values with defaults; the DataFolder setter keeps a trailing backslash on
 * the path.
 */
using System;

namespace Pity.Options
{
	[Serializable]
	public class OptionsData
	{
		#region Metody
		#endregion

		#region Properties
		public string AppStyle
		{
			get { return m_AppStyle; }
			set { m_AppStyle = value; }
		}

		public bool AutomaticUpdates
		{
			get { return m_bAutomaticUpdates; }
			set { m_bAutomaticUpdates = value; }
		}

		public string DataFolder
		{
			get { return m_DataFolder; }
			set 
			{ 
				m_DataFolder = value;

				// For example "D:\\Dane" becomes "D:\\Dane\\"; null and empty values are stored
				// unchanged.
				if (!String.IsNullOrEmpty(m_DataFolder) && m_DataFolder[m_DataFolder.Length - 1] != '\\')
				{
					m_DataFolder += "\\";
				}
			}
		}
		#endregion

		#region Zasoby prywatne
		/// <summary>
		/// The initializer bypasses the setter, so the default already ends with a backslash.
		/// </summary>
		private string m_DataFolder = Document.GetPathToSoftware() + "Data\\";
		private bool m_bAutomaticUpdates = true;
		private string m_AppStyle = "Blue";
		#endregion
	}
}
