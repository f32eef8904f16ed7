/*
 * Converts a DocType value into the form name shown to the user. GetFriendlyName is a single
 * switch with one case per listed document type, and it returns "no name" for any value it does
 * not list.
 */
namespace Pity
{
    /// <summary>
    /// Klasa zawierająca metody statyczne, służące do generowania nazw formularza.
    /// </summary>
    public class DocName
    {
        /// <summary>
        /// Wyznacza nazwę dla formularza podanego parametrem t.
        /// </summary>
        /// <param name="t">Rodzaj formularza.</param>
        /// <returns>Nazwa formularza.</returns>        
        public static string GetFriendlyName(DocType t)
        {
            // Default returned for any DocType that has no case below.
            string result = "no name";

            // Names use hyphens, for example PIT_O_Document gives "PIT-O". Suffix letters keep
            // their own case: PIT_28A_Document gives "PIT-28a", while PIT_36L_Document gives
            // "PIT-36L".
            switch (t)
            {
                case DocType.PIT_28_Document:
                    result = "PIT-28";
                    break;
                case DocType.PIT_36_Document:
                    result = "PIT-36";
                    break;
                case DocType.PIT_36L_Document:
                    result = "PIT-36L";
                    break;
                case DocType.PIT_37_Document:
                    result = "PIT-37";
                    break;
                case DocType.PIT_38_Document:
                    result = "PIT-38";
                    break;
                case DocType.PIT_39_Document:
                    result = "PIT-39";
                    break;
                case DocType.PIT_40_Document:
                    result = "PIT-40";
                    break;
                case DocType.PIT_B_Document:
                    result = "PIT-B";
                    break;
                case DocType.PIT_D_Document:
                    result = "PIT-D";
                    break;
                case DocType.PIT_O_Document:
                    result = "PIT-O";
                    break;
                case DocType.PIT_M_Document:
                    result = "PIT-M";
                    break;
                case DocType.PIT_Z_Document:
                    result = "PIT-Z";
                    break;
                case DocType.PIT_ZG_Document:
                    result = "PIT-ZG";
                    break;
                // PIT_SSER_Document maps to "PIT-SSE-R", with a hyphen that does not appear in the
                // enum name.
                case DocType.PIT_SSER_Document:
                    result = "PIT-SSE-R";
                    break;
                case DocType.PIT_28A_Document:
                    result = "PIT-28a";
                    break;
                case DocType.PIT_28B_Document:
                    result = "PIT-28b";
                    break;
                case DocType.PIT_2K_Document:
                    result = "PIT-2K";
                    break;
                case DocType.NIP_1_Document:
                    result = "NIP-1";
                    break;
                case DocType.NIP_3_Document:
                    result = "NIP-3";
                    break;
                case DocType.NIP_B_Document:
                    result = "NIP-B";
                    break;
                case DocType.NIP_C_Document:
                    result = "NIP-C";
                    break;
                case DocType.UPL_1_Document:
                    result = "UPL-1";
                    break;
                // Ordzu_Document is written in capitals as "ORD-ZU".
                case DocType.Ordzu_Document:
                    result = "ORD-ZU";
                    break;
                // The transfer form gets a descriptive Polish name instead of a form code.
                case DocType.Przelew_Document:
                    result = "Blankiet przelewu";
                    break;
            }

            return result;
        }
    }
}
