using DevExpress.XtraNavBar;

namespace Pity.Assistants.Controls
{
    /// <summary>
    /// Klasa reprezentująca folder (grupę łączy) w menu nawigacyjnym
    /// </summary>
    public class Folder : NavBarGroup
    {
        /// <summary>
        /// Typ dokumentu
        /// </summary>
        public DocType DocType { get; set; }

        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia oraz nazwa obiektu
        /// </summary>
        /// <param name="caption">Etykieta folderu</param>
        /// <param name="name">Nazwa instancji</param>
        public Folder(string caption, string name)
        {
            this.Caption = caption;
            this.Name = name;
        }

        /// <summary>
        /// Konstruktor z parametrami: nazwa do wyświetlenia, nazwa obiektu oraz typ dokumentu
        /// </summary>
        /// <param name="caption">Etykieta folderu</param>
        /// <param name="name">Nazwa instancji</param>
        /// <param name="docType">Typ dokumentu</param>
        public Folder(string caption, string name, DocType docType) : this(caption, name)
        {
            this.DocType = docType;
        }
    }
}
