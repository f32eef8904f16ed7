using System;

namespace Pity.Assistants.Controls
{
    /// <summary>
    /// Atrybut dla klas z widokami, które mogą zostać umieszczone w menu nawigacyjnym
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
    public class LinkAttribute : Attribute
    {
        /// <summary>
        /// Priorytet wyświetlania (od 1 do 9)
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Nazwa folderu (np. eDeklaracje lub Korespondencja)
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// Nazwa łącza
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Etykieta łącza: nazwa do wyświetlenia w Assistant-cie
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Typ widoku
        /// </summary>
        public Type ViewType { get; set; }

        /// <summary>
        /// Typ dokumentu
        /// </summary>
        private DocType docType;
        /// <summary>
        /// Typ dokumentu
        /// </summary>
        public DocType DocType 
        {
            // Plain backing field; it behaves like the other auto-properties.
            get { return docType; }
            set { docType = value; }
        }

        /// <summary>
        /// Parametry konstruktora widoku
        /// </summary>
        public object[] Parameters { get; set; }
        
        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania (od 1 do 9), etykieta łacza
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania (od 1 do 9)</param>
        /// <param name="folderName">Nazwa folderu w menu nawigacyjnym</param>
        /// <param name="name">Nazwa widoku</param>
        /// <param name="caption">Etykieta łacza</param>
        public LinkAttribute(int priority, string folderName, string name, string caption)
        {
            // The 1–9 range is not checked here; any int is stored.
            this.Priority = priority;
            this.FolderName = folderName;
            this.Name = name;
            this.Caption = caption;
        }
        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania (od 1 do 9), etykieta łacza oraz typ widoku
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania (od 1 do 9)</param>
        /// <param name="folderName">Nazwa folderu w menu nawigacyjnym</param>
        /// <param name="name">Nazwa widoku</param>
        /// <param name="caption">Etykieta łacza</param>
        /// <param name="viewType">Typ widoku</param>
        public LinkAttribute(int priority, string folderName, string name, string caption, Type viewType)
            : this(priority, folderName, name, caption)
        {
            // In attribute usage, viewType must be a typeof expression. Only compile-time
            // constants, typeof and arrays of them are allowed as arguments.
            this.ViewType = viewType;
        }

        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania (od 1 do 9), etykieta łacza oraz typ dokumentu
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania (od 1 do 9)</param>
        /// <param name="folderName">Nazwa folderu w menu nawigacyjnym</param>
        /// <param name="name">Nazwa widoku</param>
        /// <param name="caption">Etykieta łacza</param>
        /// <param name="docType">Typ dokumentu</param>
        public LinkAttribute(int priority, string folderName, string name, string caption, DocType docType)
            : this(priority, folderName, name, caption)
        {
            // When this constructor is used, ViewType stays null. Constructors without docType
            // leave DocType at the enum's default value.
            this.DocType = docType;
        }

        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania (od 1 do 9), etykieta łacza oraz typ widoku
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania (od 1 do 9)</param>
        /// <param name="folderName">Nazwa folderu w menu nawigacyjnym</param>
        /// <param name="name">Nazwa widoku</param>
        /// <param name="caption">Etykieta łacza</param>
        /// <param name="viewType">Typ widoku</param>
        /// <param name="docType">Typ dokumentu</param>
        public LinkAttribute(int priority, string folderName, string name, string caption, Type viewType, DocType docType)
            : this(priority, folderName, name, caption)
        {
            // Both are set directly rather than through the single-value constructors. Changes to
            // those constructors do not reach here.
            this.ViewType = viewType;
            this.DocType = docType;
        }

        /// <summary>
        /// Konstruktor z parametrami: priorytet do wyświetlania (od 1 do 9), etykieta łacza oraz typ widoku
        /// </summary>
        /// <param name="priority">Priorytet wyświetlania (od 1 do 9)</param>
        /// <param name="folderName">Nazwa folderu w menu nawigacyjnym</param>
        /// <param name="name">Nazwa widoku</param>
        /// <param name="caption">Etykieta łacza</param>
        /// <param name="viewType">Typ widoku</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <param name="parameters">Parametry konstruktora widoku</param>
        public LinkAttribute(int priority, string folderName, string name, string caption, Type viewType, DocType docType, object[] parameters)
            : this(priority, folderName, name, caption, viewType, docType)
        {
            // object[] is an allowed attribute parameter type, but its elements must be constants
            // or typeof results. The array is stored without copying.
            this.Parameters = parameters;
        }
        /// <summary>
        /// Oznaczenie pierwszego elementu na podliście (1. element)
        /// </summary>
        public bool FirstElement { get; set; }
        /// <summary>
        /// Oznaczenie ostatniego elementu na podliście (3. opłacony)
        /// </summary>
        public bool LastElement { get; set; }
    }
}
