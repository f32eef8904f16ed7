using System;
using System.Collections;
using System.Reflection;

namespace Pity.Assistants.Forms
{
    /// <summary>
    /// Porównuje obiekty według wartości wskazanej właściwości (odczytanej przez refleksję).
    /// </summary>
    public class ObjectComparer : IComparer
    {
        private string m_propertyName;
        private bool m_descending;

        /// <summary>
        /// Tworzy nową instancję obiektu.
        /// </summary>
        /// <param name="propertyName">Nazwa właściwości, np. Priority.</param>
        /// <param name="descending">Sortowanie malejące.</param>
        public ObjectComparer(string propertyName, bool descending)
        {
            m_propertyName = propertyName;
            m_descending = descending;
        }

        public int Compare(object x, object y)
        {
            int result = Comparer.Default.Compare(GetValue(x), GetValue(y));
            return m_descending ? -result : result;
        }

        private object GetValue(object o)
        {
            if (o == null)
                return null;
            PropertyInfo property = o.GetType().GetProperty(m_propertyName);
            return property.GetValue(o, null);
        }
    }
}
