using System.IO;
using System.Xml;

namespace Pity
{
    /// <summary>
    /// klasa obslugujaca ewentualne pomoce kontekstowe
    /// </summary>
    public class ProgramHelp
    {
        /// <summary>
        /// metoda zwraca string zawierajacy opis do danego pola deklaracji,
        /// jezeli nie znajdzie pomocy to dostaniemy pusty string
        /// </summary>
        /// <param name="fieldName">nazwa pola deklaracji </param>
        public static string GetHelp(DocType docType, string fieldName)
        {
            // For example, "12.a" becomes "p12_a", the element name used in the help file.
            fieldName = string.Format("p{0}", fieldName).Replace(".", "_").ToLower();
            string s = string.Empty;
            string docTypeName = docType.ToString();

            string fileName = docTypeName + ".xml";

            string helpFileName = string.Empty;
            // The help file is Hlp\<DocType>.xml under the software folder. A missing file gives
            // an empty string.
            helpFileName = Path.Combine(Document.GetPathToSoftware(), "Hlp"); //path to hlp dir
            helpFileName = Path.Combine(helpFileName, fileName);

            if (File.Exists(helpFileName) == false)
            {
                return string.Empty;
            }

            XmlDocument doc = new XmlDocument();
            // No external DTDs or entities are fetched while loading.
            doc.XmlResolver = null;
            try
            {

                doc.Load(helpFileName);
                XmlNode node = doc.SelectSingleNode(docTypeName + "//" + fieldName);
                // A node without a GoTo attribute, or no matching node, throws and returns an
                // empty string. A GoTo is followed only one level.
                if (node.Attributes["GoTo"].InnerText != string.Empty)
                {
                    //przekierowanie
                    node = doc.SelectSingleNode(docTypeName + "//" + node.Attributes["GoTo"].InnerText);
                }

                s = node.InnerText;

                doc = null;
                node = null;
            }
            catch (System.Exception)
            {
                return s;
            }

            return s;
        }

    }
}
