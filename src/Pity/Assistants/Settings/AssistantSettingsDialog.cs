/*
 * Settings dialog that lets the user pick a navigation paint style for an assistant. Open fills
 * the combo with style names. Each non-empty selection is written straight to the assistant's
 * Navigation.PaintStyleName, with no separate apply step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using Pity.Dialogs;
using DevExpress.XtraEditors.DXErrorProvider;
using Utility;

namespace Pity.Assistants.Settings
{
    public class AssistantSettingsDialog: BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private ComboBoxEdit cbViews;

        /// <summary>
        /// Set only by the one-argument constructor, which must be used before a selection can be
        /// applied.
        /// </summary>
        private BaseAssistant Assistant { get; set; }
        public AssistantSettingsDialog()
        {
            InitializeComponent();
            
        }

        public AssistantSettingsDialog(BaseAssistant assistant)
            :this()
        {
            Assistant = assistant;
        }

        protected override void Open()
        {
           // The names are added as plain strings. The change handler reads the selection back
           // with an "as string" cast, so a non-string item would be treated as empty and ignored.
           cbViews.Properties.Items.AddRange(
           new System.Collections.ArrayList()
                                {       "Default",
                                        "BaseView",
                                        "FlatView",
					                    "Office1View",
					                    "Office2View",
					                    "Office3View",
					                    "VSToolBoxView",
					                    "AdvExplorerBarView",
					                    "ExplorerBarView",
					                    "UltraFlatExplorerBarView",
					                    "SkinExplorerBarView",
					                    "XP1View",
					                    "XP2View",
					                    "XPExplorerBarView",
					                    "NavigationPane",
					                    "SkinNavigationPane",
					                    "Skin:DevExpress Style"                                    
                                    });
                                    
        }

        private void cbViews_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips a cleared selection, so PaintStyleName is never set to null or an empty name.
            if (string.IsNullOrEmpty(cbViews.SelectedItem as string) == false)
            {
               Assistant.Navigation.PaintStyleName = (string)cbViews.SelectedItem;
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The SelectedValueChanged subscription here is the only link from the
        /// combo to the assistant. The SetChildIndex calls run in order, so the base dialog's panel
        /// ends at index 0, in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.cbViews = new ComboBoxEdit();
            ((ISupportInitialize)this.m_errorProvider).BeginInit();
            this.panel.SuspendLayout();
            ((ISupportInitialize)this.cbViews.Properties).BeginInit();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 101;
            this.labelControl1.Text = "Styl nawigacji:";
            this.cbViews.Location = new System.Drawing.Point(116, 9);
            this.cbViews.Name = "cbViews";
            this.cbViews.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbViews.Size = new System.Drawing.Size(253, 20);
            this.cbViews.TabIndex = 102;
            this.cbViews.SelectedValueChanged += new EventHandler(this.cbViews_SelectedValueChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(492, 373);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.cbViews);
            base.Name = "AssistantSettingsDialog";
            this.Text = "Ustawienia...";
            this.Controls.SetChildIndex(this.cbViews, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.panel, 0);
            ((ISupportInitialize)this.m_errorProvider).EndInit();
            this.panel.ResumeLayout(false);
            ((ISupportInitialize)this.cbViews.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
