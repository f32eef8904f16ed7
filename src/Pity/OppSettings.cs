/*
 * Static store that GetOppSettings fills from an XML file and that callers read through getters.
 * Until that call the lists are empty and the attributes keep their defaults. The getters return
 * the stored lists themselves, so a change made by one caller is seen by every later caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Pity
{
    /// <summary>
    /// Ustawienia wydania programu z pliku opp\opp.xml w folderze programu: organizacje pożytku
    /// publicznego do przekazania 1% (nazwa, KRS), cel szczegółowy, adres strony i tekst stopki
    /// drukowanej na każdej stronie.
    /// </summary>
    public static class OppSettings
    {
        #region Fields
        static List<OppItem> s_opp = new List<OppItem>();
        static PageComboOppField.OppAttribute s_oppAttribute = PageComboOppField.OppAttribute.List | PageComboOppField.OppAttribute.Editable;
        static List<string> s_targetDetail = new List<string>();
        static PageOppField.OppAttribute s_targetDetailAttribute = PageOppField.OppAttribute.Editable;
        static string s_companyUrl = "";
        static string s_manufacturer = "";
        #endregion

        /// <summary>
        /// Wczytuje ustawienia z pliku.
        /// </summary>
        public static void GetOppSettings()
        {
            XmlDocument xml = new XmlDocument();
            // The file must contain Manufacturer, CompanyUrl, OppList and TargetDetailList
            // directly under the root; a missing element makes the indexer return null and the
            // read fails.
            xml.Load(Path.Combine(Path.Combine(Document.GetPathToSoftware(), "opp"), "opp.xml"));
            XmlElement root = xml.DocumentElement;

            s_manufacturer = root["Manufacturer"].InnerText;
            s_companyUrl = root["CompanyUrl"].InnerText;

            XmlElement list = root["OppList"];
            // Attribute holds enum member names; for flag values Enum.Parse also accepts a comma
            // list such as "List, Editable".
            s_oppAttribute = (PageComboOppField.OppAttribute)Enum.Parse(typeof(PageComboOppField.OppAttribute), list.GetAttribute("Attribute"));
            // New lists replace the old ones, so loading again does not append to earlier entries.
            s_opp = new List<OppItem>();
            // GetElementsByTagName searches all descendants, so Opp elements nested deeper are
            // read too; a missing Name or Krs attribute gives an empty string.
            foreach (XmlElement opp in list.GetElementsByTagName("Opp"))
            {
                s_opp.Add(new OppItem(opp.GetAttribute("Name"), opp.GetAttribute("Krs")));
            }

            list = root["TargetDetailList"];
            s_targetDetailAttribute = (PageOppField.OppAttribute)Enum.Parse(typeof(PageOppField.OppAttribute), list.GetAttribute("Attribute"));
            s_targetDetail = new List<string>();
            foreach (XmlElement detail in list.GetElementsByTagName("TargetDetail"))
            {
                s_targetDetail.Add(detail.InnerText);
            }
        }

        public static List<OppItem> GetOpp()
        {
            return s_opp;
        }

        public static PageComboOppField.OppAttribute GetOppAttribute()
        {
            return s_oppAttribute;
        }

        public static object GetOppTargetDetail()
        {
            return s_targetDetail;
        }

        public static PageOppField.OppAttribute GetOppTargetDetailAttributeOpp()
        {
            return s_targetDetailAttribute;
        }

        public static string GetCompanyUrl()
        {
            return s_companyUrl;
        }

        public static string GetManufacturer()
        {
            return s_manufacturer;
        }
    }
}
