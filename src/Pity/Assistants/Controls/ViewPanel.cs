/*
 * Hosts the assistant views, one child control per navigation link, and finds each view by the
 * link name stored in Control.Name. A view is built by reflection through the parameterless
 * constructor of link.ViewType, receives the shared documents and the link parameters in Create,
 * and is added docked to fill. Only the view in activeView is meant to be shown. FindControl and
 * SelectControl use the same Controls tree to reach an input field by name and document type, then
 * switch to the view that holds it.
 */
using System;
using Pity.Controls;
using Pity.Assistants.Components;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Pity.Assistants.Controls
{
    public class ViewPanel : PanelControl
    {
        /// <summary>
        /// The view currently shown; it is hidden when a view with a different name is requested.
        /// </summary>
        private Control activeView = null;

        public NavBarControl NavBar { get; set; }

        public void ShowView(Link link)
        {
            // Deaktywuj poprzedni widok
            if (activeView != null && activeView.Name != link.Name)
                activeView.Visible = false;

            // Sprawdz czy widok istnieje
            Control ctrl = null;
            // Controls[key] returns null when no child has that name, which sends control on to
            // create the view.
            ctrl = GetControl(link.Name);
            if (ctrl != null)
            {
                // Odswiez widok
                ((BaseAssistantComponent)ctrl).RefreshControls();
                SetActiveView(ctrl);
                return;
            }

            // Utworz nowy widok
            if (link.ViewType != null)
            {
                // ViewType must have a public parameterless constructor and must derive from
                // BaseAssistantComponent, because of the casts below.
                ctrl = (Control)link.ViewType.GetConstructor(Type.EmptyTypes).Invoke(null);
                ctrl.Name = link.Name;
                ctrl.Dock = DockStyle.Fill;
                
                // Utworz widok
                ((BaseAssistantComponent)ctrl).Create( Program.m_formMain.m_documents ,link.Parameters);

                // Wskaz link ktory obsluguje widok
                ((BaseAssistantComponent)ctrl).Link = link;

                // Wskaz kontroler zawierajacy widok
                ((BaseAssistantComponent)ctrl).ViewPanel = this;

                // Dodaj widok do kontrolera
                SuspendLayout();
                    Controls.Add(ctrl);
                ResumeLayout();
            }
            SetActiveView(ctrl);
        }

        private void SetActiveView(Control ctrl)
        {
            // Aktywuj widok
            ctrl.Visible = true;
            activeView = ctrl;
        }

        public Control GetControl(string key)
        {
            // Searches direct children only, by their Name.
            return Controls[key];
        }

        public Control FindControl(string name, DocType docType)
        {
            Control ctrl = null;

            // The true argument searches the whole tree of nested controls, so input fields inside
            // each view are found.
            Control[] ctrls = Controls.Find(name, true);
            foreach (Control c in ctrls)
            {
                // Only controls whose immediate base type is BaseInputControl are checked, so
                // deeper subclasses are skipped; the first one whose document type matches wins.
                if( c.GetType().BaseType == typeof(BaseInputControl) )
                    if ( ((BaseInputControl)c).Document.DocType == docType)
                    {
                        ctrl = c;
                        break;
                    }
            }
            return ctrl;
        }

        public void SelectControl(string name, DocType docType)
        {
            // Does nothing when no matching input exists.
            Control ctrl = FindControl(name, docType);
            if (ctrl == null) return;

            // Aktywuj widok z formantem
            ((BaseInputControl)ctrl).MainView.Link.NavBar.SelectedLink 
                = ((BaseInputControl)ctrl).MainView.Link.NavBar.Items[((BaseInputControl)ctrl).MainView.Link.Name].Links[0];
            ((BaseInputControl)ctrl).MainView.Link.NavBar.SelectedLink.PerformClick();

            // Aktywuj control
            ((BaseInputControl)ctrl).SelectInput();
        }

        /// <summary>
        /// Builds a view in advance and keeps it hidden without making it active; it is not checked
        /// against views that already exist.
        /// </summary>
        public void AddView(Link link)
        {
            // Utworz widok
            Control ctrl=null;
            if (link.ViewType != null)
            {
                ctrl = (Control)link.ViewType.GetConstructor(Type.EmptyTypes).Invoke(null);
                ctrl.Name = link.Name;
                ctrl.Dock = DockStyle.Fill;
                ctrl.Visible = false;

                // Utworz widok
                ((BaseAssistantComponent)ctrl).Create(Program.m_formMain.m_documents , link.Parameters);

                // Wskaz kontroler zawierajacy widok
                ((BaseAssistantComponent)ctrl).ViewPanel = this;

                // Wskaz link ktory obsluguje widok
                ((BaseAssistantComponent)ctrl).Link = link;

                // Dodaj widok do kontrolera
                SuspendLayout();
                    Controls.Add(ctrl);
                ResumeLayout();
            }
        }  
    }
}
