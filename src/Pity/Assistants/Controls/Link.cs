using Pity;
using DevExpress.XtraNavBar;
using System;

namespace Pity.Assistants.Controls
{
    /// <summary>
    /// Klasa reprezentująca łącze do widoku
    /// </summary>
    public class Link : NavBarItem
    {
        /// <summary>
        /// Typ dokumentu
        /// </summary>
        public DocType DocType { get; set; }
        /// <summary>
        /// Typ widoku
        /// </summary>
        public Type ViewType { get; set; }
        /// <summary>
        /// Parametry konstruktora widoku
        /// </summary>
        public object[] Parameters { get; set; }
        /// <summary>
        /// Przeładuj zawsze gdy wybrany jest dany element
        /// 
        /// Domyślnie false
        /// </summary>
        public bool AlwaysRefresh { get; set; }
        /// <summary>
        /// Oznaczenie pierwszego elementu na podliście (1. element)
        /// </summary>
        public bool FirstElement { get; set; }
        /// <summary>
        /// Oznaczenie ostatniego elementu na podliście (3. opłacony)
        /// </summary>
        public bool LastElement { get; set; }

        /// <summary>
        /// Konstructor
        /// </summary>
        public Link()
        {
        }
        /// <summary>
        /// Konstruktor z parametrem: nazwa wyświetlana (opisowa)
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        public Link(string caption)
        {
            // Caption is inherited from NavBarItem. Every constructor with parameters goes through
            // this one, so the label is always set.
            this.Caption = caption;
        }
        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia oraz nazwa obiektu
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        /// <param name="name">Nazwa instancji</param>
        public Link(string caption, string name) : this(caption)
        {
            // Name is assigned after Caption through the constructor chain. All richer
            // constructors rely on this pair being set first.
            this.Name = name;
        }
        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia, nazwa obiektu oraz typ widoku
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        /// <param name="name">Nazwa instancji</param>
        /// <param name="docType">Typ dokumentu</param>
        public Link(string caption, string name, DocType docType) : this(caption, name) 
        {
            // Constructors that receive no docType leave DocType at the enum's default value.
            this.DocType = docType;
        }
        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia, nazwa obiektu oraz typ widoku
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        /// <param name="name">Nazwa instancji</param>
        /// <param name="viewType">Typ widoku</param>
        public Link(string caption, string name, Type viewType) : this(caption, name)
        {
            this.ViewType = viewType;
        }

        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia, nazwa obiektu oraz typ widoku
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        /// <param name="name">Nazwa instancji</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <param name="viewType">Typ widoku</param>
        public Link(string caption, string name, DocType docType, Type viewType)
            : this(caption, name) 
        {
            // Both values are set here directly instead of chaining through the viewType
            // constructor. A change to either single-value constructor is not picked up here.
            this.DocType = docType;
            this.ViewType = viewType;
        }

        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia, nazwa obiektu oraz typ widoku
        /// </summary>
        /// <param name="caption">Etykieta łącza</param>
        /// <param name="name">Nazwa instancji</param>
        /// <param name="docType">Typ dokumentu</param>
        /// <param name="viewType">Typ widoku</param>
        /// <param name="parameters">Parametry konstruktora widoku</param>
        public Link(string caption, string name, DocType docType, Type viewType, object[] parameters)
            : this(caption, name, docType, viewType)
        {
            // The array is stored as given, so later changes the caller makes to it show through
            // this property. It is passed on as the view's constructor arguments.
            this.Parameters = parameters;
        }
    }
}
