/*
 * A navigation pane of folders (groups) and links that drives which view DisplayControl shows.
 * Init clears the groups and builds a menu chosen by the master document's type; the menu fills
 * the pane through AddFolder and AddLink. Start then registers a view for every link and clicks
 * the first one. Clicking a link, by hand or through PerformClick, runs SelectLink. SelectLink
 * stores the link's position in current_link_index, which Next and Back use to step through links
 * and across groups. DisplayControl must be set before Init, because Start adds the views to it.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraNavBar;
using Pity.Assistants.Menus;
using System.Windows.Forms;

namespace Pity.Assistants.Controls
{
    public class FoldersNavBarControl : NavBarControl
    {
        /// <summary>
        /// Position of the selected link within ActiveGroup. SelectLink, Next and Back update it.
        /// </summary>
        private int current_link_index;
        public Documents Documents { get; set; }
        public ViewPanel DisplayControl { get; set; }

        public ListView ErrorsView { get; set; }


        public FoldersNavBarControl()
        {
            AllowSelectedLink = true;
            PaintStyleKind = NavBarViewKind.NavigationPane;
            OptionsNavPane.ShowOverflowPanel = false;
            OptionsNavPane.ShowSplitter = false;
            LinkClicked += new NavBarLinkEventHandler(SelectLink);
        }

        public void Init(Documents documents)
        {
            this.Groups.Clear();
            Documents = documents;

            BaseMenu menu = null;
            // Only PIT-36 and PIT-37 master documents have a menu here.
            switch (documents.GetMasterDocument().DocType)
            {
                case DocType.PIT_36_Document:
                    menu = new PIT_36_Menu(this, documents);
                    break;
                case DocType.PIT_37_Document:
                    menu = new PIT_37_Menu(this, Documents);
                    break;
            }

            menu.CreateMenu();
            this.ErrorsView = menu.ErrorsView;
            Start();

        }

        private void Start()
        {
            // With no groups, or no links in the first group, no views are created and nothing is
            // selected.
            if (this.Groups.Count == 0 || this.Groups[0].ItemLinks.Count == 0)
                return;
            CreateViews();
            SelectedLink = this.Groups[0].ItemLinks[0];

            // PerformClick raises LinkClicked, so SelectLink shows the first view and syncs
            // current_link_index.
            SelectedLink.PerformClick();
        }

        public void AddFolder(Folder folder)
        {
            this.Groups.Add(folder);
        }

        public void AddLink(Folder parent, Link item)
        {
            parent.ItemLinks.Add(item);
        }

        public void AddLink(String folderName, Link item)
        {
            // Looks the group up by name and throws if no group has that name.
            Folder parent = (Folder) this.Groups[folderName];
            if (parent == null)
                throw new NullReferenceException();
            parent.ItemLinks.Add(item);
        }

        public void SetActive(DocType docType, bool enabled)
        {
            // Matches are collected first and removed afterwards, because the Items and Groups
            // collections cannot change while they are being enumerated.
            List<NavBarItem> linksToRemove = new List<NavBarItem>();
            List<NavBarGroup> groupsToRemove = new List<NavBarGroup>();

            // Every item is cast to Link and every group to Folder, so only those types may be
            // added to the pane.
            foreach (NavBarItem item in this.Items)
            {
                Link link = (Link) item;
                if (link.DocType == docType)
                    linksToRemove.Add(item);
            }
            foreach (var item in linksToRemove)
            {
                this.Items.Remove(item);
            }


            foreach (NavBarGroup group in this.Groups)
            {
                if (((Folder) group).DocType == docType)
                    groupsToRemove.Add(group);
            }

            foreach (var group in groupsToRemove)
            {
                this.Groups.Remove(group);
            }

        }

        private Control GetControl(string key)
        {
            return DisplayControl.Controls[key];
        }



        public void Next()
        {
            // Next and Back do nothing while the errors group is active.
            if (this.ActiveGroup.Name.Equals("m_Errors"))
                return;

            // An index of -2 or lower restarts from 0, so the step lands on 1. An index of -1
            // steps to 0.
            if (current_link_index <= -2)
                current_link_index = 0;
            current_link_index++;
            // Passing the last visible link wraps to 0 and moves to the next visible group. For
            // example, with 3 links, index 2 becomes 3 and then 0. In the last group it stays put
            // and returns to link 0.
            if (current_link_index == this.ActiveGroup.VisibleItemLinks.Count)
            {
                current_link_index = 0;
                int x = this.Groups.IndexOf(this.ActiveGroup);

                if ((x + 1 < Groups.GetVisibleGroupCount()) && Groups[x + 1] != null)
                    this.ActiveGroup = Groups[x + 1];
            }
            if (this.ActiveGroup.ItemLinks.Count > 0)
            {
                this.ActiveGroup.SelectedLinkIndex = current_link_index;
                this.ActiveGroup.ItemLinks[current_link_index].PerformClick();
            }
            else
            {
                // A group without links cannot take the new index, so the step is undone.
                current_link_index--;
            }

        }

        public void Back()
        {
            if (this.ActiveGroup.Name.Equals("m_Errors"))
                return;

            current_link_index--;

            // Stepping before the first link moves to the previous group's last visible link. In
            // the first group it wraps to the last link of that same group.
            if (current_link_index < 0)
            {
                int x = this.Groups.IndexOf(this.ActiveGroup);

                if ((x - 1 >= 0) && Groups[x - 1] != null)
                    this.ActiveGroup = Groups[x - 1];

                current_link_index = this.ActiveGroup.VisibleItemLinks.Count - 1;
            }

            // If the group has no visible links the index stays at -1 and nothing is clicked.
            if (current_link_index >= 0)
            {
                this.ActiveGroup.SelectedLinkIndex = current_link_index;
                this.ActiveGroup.ItemLinks[current_link_index].PerformClick();
            }
        }

        #region Events

        /// <summary>
        /// Handles every link click, including those made by Start, Next and Back. It clears the
        /// assistant's description before the new view is shown.
        /// </summary>
        private void SelectLink(object sender, NavBarLinkEventArgs e)
        {
            WaitCursor.Show();
            Program.m_formMain.m_assistant.Description = string.Empty;

            current_link_index = this.ActiveGroup.ItemLinks.IndexOf(e.Link);
            DisplayControl.ShowView((Link)e.Link.Item);

        }

        #endregion

        /// <summary>
        /// Adds one view to DisplayControl for each item in the pane.
        /// </summary>
        private void CreateViews()
        {

            foreach (NavBarItem item in Items)
            {
                Link link = (Link) item;
                DisplayControl.AddView(link);
                
            }
        }
    }
}
