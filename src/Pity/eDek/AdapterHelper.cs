using System;
using System.Globalization;
using System.Reflection;

namespace Pity.eDek
{
    /// <summary>
    /// Przepisywanie pól dokumentu do pozycji P_n klas e-deklaracji.
    /// </summary>
    public static class AdapterHelper
    {
        /// <summary>
        /// Przepisuje wartość pola "n" dokumentu do pozycji P_n obiektu target (zamienioną na typ
        /// pozycji) i ustawia P_nSpecified. Pozycji, której klasa nie ma, pomija. Pozycja
        /// nieobowiązkowa (z flagą Specified) zostaje pominięta, gdy pole jest puste albo zerowe.
        /// offset - o ile numer pola dokumentu różni się od numeru pozycji (pole n + offset do P_n).
        /// </summary>
        public static void SetField(Document doc, object target, int n, int offset = 0)
        {
            Type type = target.GetType();
            FieldInfo member = type.GetField(String.Format("P_{0}", n));
            if (member == null)
                return;

            PageField pf = doc.GetField((n + offset).ToString());
            if (pf == null || pf.Value == null)
                return;
            string text = pf.Value.ToString().Trim();
            if (text.Length == 0)
                return;

            object value = Convert.ChangeType(pf.Value, member.FieldType, CultureInfo.InvariantCulture);

            FieldInfo specified = type.GetField(String.Format("P_{0}Specified", n));
            if (specified != null)
            {
                if (member.FieldType != typeof(string) && Convert.ToDecimal(value) == 0)
                    return;
                specified.SetValue(target, true);
            }
            member.SetValue(target, value);
        }
    }
}
