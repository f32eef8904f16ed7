using System;

namespace Pity.Assistants.Controls
{
    /// <summary>
    /// Atrybut dla klas menu: folder w menu nawigacyjnym
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public class FolderAttribute : Attribute
    {
        /// <summary>
        /// Priorytet wyświetlania (od 1)
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Nazwa folderu, do której odwołują się łącza
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Etykieta folderu: nazwa do wyświetlenia w Asystencie
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        public DocType DocType { get; set; }

        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania, nazwa folderu, etykieta folderu
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania</param>
        /// <param name="name">Nazwa folderu</param>
        /// <param name="caption">Etykieta folderu</param>
        public FolderAttribute(int priority, string name, string caption)
        {
            this.Priority = priority;
            this.Name = name;
            this.Caption = caption;
        }
    }
}
