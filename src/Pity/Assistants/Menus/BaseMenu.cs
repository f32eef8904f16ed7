/*
 * Builds the assistant's navigation menu from attributes placed on the menu class. CreateMenu
 * reads FolderAttribute and LinkAttribute from the runtime type and sorts each set by Priority. It
 * then adds the folders, a fixed "Informacje i błędy" folder holding the error list, and the
 * links. Derived menus add more through CreateSubmenu. Finally it disables the entries for
 * attachment types that the current Documents set does not contain. Menu and Documents must both
 * be set before CreateMenu runs, and ErrorsView stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using System.Reflection;
using Pity.Assistants.Controls;
using DevExpress.Utils;
using Pity.Assistants.Forms;

namespace Pity.Assistants.Menus
{
    /// <summary>
    /// Klasa bazowa dla menu pochodnych.
    /// </summary>
    public class BaseMenu
    {
        /// <summary>
        /// Backing field for ErrorsView; CreateErrorList writes it directly, so it is replaced each
        /// time CreateMenu builds a new list.
        /// </summary>
        private System.Windows.Forms.ListView errorsView;

        /// <summary>
        /// Control w którym generowane jest menu.
        /// </summary>
        public FoldersNavBarControl Menu { get; set; }

        /// <summary>
        /// Formularze.
        /// </summary>
        public Documents Documents { get; set; }

        /// <summary>
        /// Informacje i błędy wyświetlane w menu.
        /// </summary>
        public System.Windows.Forms.ListView ErrorsView
        {
            get { return errorsView; }
            private set { errorsView = value; }
        }

        /// <summary>
        /// Tworzy nową instancję obiektu.
        /// </summary>
        public BaseMenu() {}

        /// <summary>
        /// Tworzy nową instancję obiektu.
        /// </summary>
        /// <param name="menu">Control w którym generowane jest menu.</param>
        public BaseMenu(FoldersNavBarControl menu) : this()
        {
            this.Menu = menu;            
        }

        /// <summary>
        /// Tworzy nową instancję obiektu..
        /// </summary>
        /// <param name="menu">Control w którym generowane jest menu.</param>
        /// <param name="documents">Formularze.</param>
        public BaseMenu(FoldersNavBarControl menu, Documents documents) : this(menu)
        {
            this.Documents = documents;
        }

    	/// <summary>
        /// Wytwarza menu.
        /// </summary>
    	public virtual void CreateMenu()
        {
            object[] attributes;
            // GetType returns the runtime type, so attributes on the derived menu class are read,
            // and the inherit flag true also brings in those inherited from base classes.
            Type type = this.GetType();

            //Foldery
            attributes = type.GetCustomAttributes(typeof(FolderAttribute), true);
            // Reflection does not guarantee attribute order, so folders are sorted by their
            // Priority property to keep the menu order fixed.
            Array.Sort(attributes, new ObjectComparer("Priority", false));
            foreach (FolderAttribute attr in attributes)
            {
                this.Menu.AddFolder(new Folder(attr.Caption, attr.Name, attr.DocType));
            }

            //Foldery statyczne
            NavBarGroupControlContainer infoContanier = new NavBarGroupControlContainer();
            // The error list lives in a control container that is added to the menu's Controls and
            // assigned to the folder; the folder's group style is set to show that container.
            infoContanier.Controls.Add(this.CreateErrorList());            
            this.Menu.Controls.Add(infoContanier);

            // This folder is always added after the attribute folders, whatever their priorities.
            Folder fInfo = new Folder("Informacje i błędy", "m_Errors");            
            fInfo.GroupStyle = NavBarGroupStyle.ControlContainer;
            fInfo.ControlContainer = infoContanier;
            this.Menu.AddFolder(fInfo);


            //Linki
            attributes = type.GetCustomAttributes(typeof(LinkAttribute), true);
            // Links are sorted the same way and added after all folders, each under the folder
            // named by its FolderName.
            Array.Sort(attributes, new ObjectComparer("Priority", false));
            foreach (LinkAttribute attr in attributes)
            {
                // FirstElement is checked first, so a link marked both first and last is treated
                // only as first.
                if (attr.FirstElement)
                    this.Menu.AddLink(attr.FolderName, new Link(attr.Caption, attr.Name, attr.DocType, attr.ViewType, attr.Parameters) { FirstElement = true });
                else if (attr.LastElement)
                    this.Menu.AddLink(attr.FolderName, new Link(attr.Caption, attr.Name, attr.DocType, attr.ViewType, attr.Parameters) { LastElement = true });
                else
                    this.Menu.AddLink(attr.FolderName, new Link(attr.Caption, attr.Name, attr.DocType, attr.ViewType, attr.Parameters));
            }

            //Submenus
            this.CreateSubmenu();

            //Wyłączono formularze
            if (this.Documents.GetDocumentTypeCount(DocType.PIT_O_Document) == 0)
                this.Menu.SetActive(DocType.PIT_O_Document, false);

            // Like PIT/O above, each of PIT/D, PIT/M, PIT/ZG and PIT/B is set inactive when the
            // document set holds none of that type; all other types keep their state.
            if (this.Documents.GetDocumentTypeCount(DocType.PIT_D_Document) == 0)
                this.Menu.SetActive(DocType.PIT_D_Document, false);

            if (this.Documents.GetDocumentTypeCount(DocType.PIT_M_Document) == 0)
                this.Menu.SetActive(DocType.PIT_M_Document, false);

            if (this.Documents.GetDocumentTypeCount(DocType.PIT_ZG_Document) == 0)
                this.Menu.SetActive(DocType.PIT_ZG_Document, false);

            if (this.Documents.GetDocumentTypeCount(DocType.PIT_B_Document) == 0)
                this.Menu.SetActive(DocType.PIT_B_Document, false);
        }
        
        /// <summary>
        /// Hook called by CreateMenu after the links are added and before document types are
        /// disabled; the base version adds nothing.
        /// </summary>
        protected virtual void CreateSubmenu()
        {
        }
        
        /// <summary>
        /// Wytwarza listę informacji i błędów.
        /// </summary>
        /// <returns>ListView.</returns>
        private Control CreateErrorList()
        {
            Control result = null;
            ListView listView = new ListView();
            ColumnHeader chError = new ColumnHeader();
            ColumnHeader chForm = new ColumnHeader();
            ColumnHeader chField = new ColumnHeader();
            ColumnHeader chMessage = new ColumnHeader();

            // The first column has no caption and is 20 pixels wide; the others hold form, field
            // and message at 45, 35 and 400 pixels.
            chError.Text = "";
            chError.Width = 20;

            chForm.Text = "Dek";
            chForm.Width = 45;

            chField.Text = "Pole";
            chField.Width = 35;

            chMessage.Text = "Wiadomość";
            chMessage.Width = 400;

            listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chError, chForm, chField, chMessage });            
            // Dock Fill sizes the list to the container it is placed in.
            listView.Dock = System.Windows.Forms.DockStyle.Fill;            
            listView.FullRowSelect = true;
            listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            // With HideSelection false, the selected row stays highlighted when the list loses
            // focus; selection is limited to one full row.
            listView.HideSelection = false;
            listView.Location = new System.Drawing.Point(0, 0);
            listView.MultiSelect = false;
            listView.Size = new System.Drawing.Size(196, 173);
            listView.Name = "m_listViewMessages";
            listView.TabIndex = 1;
            listView.UseCompatibleStateImageBehavior = false;
            // Column headers are shown only in Details view, so this setting makes the columns
            // above visible.
            listView.View = System.Windows.Forms.View.Details;

            // The list is stored in errorsView here, which is how the ErrorsView property gets its
            // value.
            this.errorsView = listView;
            result = listView;

            return result;
        }
    }
}
