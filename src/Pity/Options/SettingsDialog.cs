/*
 * Settings dialog built from three groups stacked vertically, each mapping one control to one
 * field of ApplicationOptions.Data. SetReportOptionsData hands every group the options and fills
 * the controls, and Save copies the controls back before the base dialog's own saving. A group
 * with no options leaves both its controls and the data untouched.
 */
using System;
using System.Windows.Forms;
using Pity.Controls;
using Pity.Dialogs;

namespace Pity.Options
{
    /// <summary>
    /// Program settings: skin, data folder and automatic updates, each in its own group. The
    /// groups write into the options only on OK; the caller saves them to appData.xml.
    /// </summary>
    public class SettingsDialog : BaseDialog
    {
        private SkinGroup m_skinGroup;
        private DataFolderGroup m_dataFolderGroup;
        private UpdatesGroup m_updatesGroup;

        public SettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new array on every call, always in the order skin, data folder, updates.
        /// </summary>
        private BaseGroup[] Groups
        {
            get { return new BaseGroup[] { m_skinGroup, m_dataFolderGroup, m_updatesGroup }; }
        }

        /// <summary>
        /// Gives every group the options and shows their stored values.
        /// </summary>
        public void SetReportOptionsData(ApplicationOptions options)
        {
            // Must run before the dialog is shown; without it, UpdateData in every group returns
            // without touching the controls.
            foreach (BaseGroup group in Groups)
            {
                group.m_ReportOptions = options;
                group.UpdateData(false);
            }
        }

        protected override void Save()
        {
            foreach (BaseGroup group in Groups)
            {
                group.UpdateData(true);
            }
            // Groups write first, so the base save sees the new values.
            base.Save();
        }

        #region Designer
        private void InitializeComponent()
        {
            this.m_skinGroup = new SkinGroup();
            this.m_dataFolderGroup = new DataFolderGroup();
            this.m_updatesGroup = new UpdatesGroup();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_skinGroup
            // 
            this.m_skinGroup.Location = new System.Drawing.Point(4, 4);
            this.m_skinGroup.Name = "m_skinGroup";
            this.m_skinGroup.Size = new System.Drawing.Size(432, 80);
            this.m_skinGroup.TabIndex = 1;
            // 
            // m_dataFolderGroup
            // 
            this.m_dataFolderGroup.Location = new System.Drawing.Point(4, 84);
            this.m_dataFolderGroup.Name = "m_dataFolderGroup";
            this.m_dataFolderGroup.Size = new System.Drawing.Size(432, 80);
            this.m_dataFolderGroup.TabIndex = 2;
            // 
            // m_updatesGroup
            // 
            this.m_updatesGroup.Location = new System.Drawing.Point(4, 164);
            this.m_updatesGroup.Name = "m_updatesGroup";
            this.m_updatesGroup.Size = new System.Drawing.Size(432, 136);
            this.m_updatesGroup.TabIndex = 3;
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 340);
            this.Controls.Add(this.m_skinGroup);
            this.Controls.Add(this.m_dataFolderGroup);
            this.Controls.Add(this.m_updatesGroup);
            this.Name = "SettingsDialog";
            this.Text = "Ustawienia";
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// Skin of the program (OptionsData.AppStyle), applied at the next start.
    /// </summary>
    public class SkinGroup : BaseGroup
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_comboBoxSkin;

        public SkinGroup()
        {
            InitializeComponent();
        }

        protected override void GetHeaderText()
        {
            labelTitle.Text = "Wygląd";
        }

        public override void UpdateData(bool saveAndValidate)
        {
            if (m_ReportOptions != null)
            {
                if (saveAndValidate)
                {
                    // The combo's text is stored as the skin name, including a name added from
                    // earlier options.
                    m_ReportOptions.Data.AppStyle = m_comboBoxSkin.Text;
                }
                else
                {
                    // A stored skin outside the list is still shown and kept.
                    if (!m_comboBoxSkin.Items.Contains(m_ReportOptions.Data.AppStyle))
                    {
                        m_comboBoxSkin.Items.Add(m_ReportOptions.Data.AppStyle);
                    }
                    // The list is drop-down only, so the stored name has to be in Items before it
                    // can be selected.
                    m_comboBoxSkin.SelectedItem = m_ReportOptions.Data.AppStyle;
                }
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.m_comboBoxSkin = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Styl (od następnego uruchomienia):";
            // 
            // m_comboBoxSkin
            // 
            this.m_comboBoxSkin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSkin.Items.AddRange(new object[] {
            "Blue",
            "Black",
            "Caramel",
            "Money Twins",
            "Lilian",
            "The Asphalt World",
            "iMaginary",
            "Office 2007 Blue",
            "Office 2007 Black",
            "Office 2007 Silver",
            "Office 2010 Blue",
            "Office 2010 Black",
            "Office 2010 Silver"});
            this.m_comboBoxSkin.Location = new System.Drawing.Point(233, 39);
            this.m_comboBoxSkin.Name = "m_comboBoxSkin";
            this.m_comboBoxSkin.Size = new System.Drawing.Size(190, 21);
            this.m_comboBoxSkin.TabIndex = 2;
            // 
            // SkinGroup
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_comboBoxSkin);
            this.Name = "SkinGroup";
            this.Size = new System.Drawing.Size(432, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Folder the open and save dialogs start in (OptionsData.DataFolder).
    /// </summary>
    public class DataFolderGroup : BaseGroup
    {
        private System.Windows.Forms.Label label1;
        private OpenTextBox m_openTextBoxFolder;

        public DataFolderGroup()
        {
            InitializeComponent();
        }

        protected override void GetHeaderText()
        {
            labelTitle.Text = "Dane";
        }

        public override void UpdateData(bool saveAndValidate)
        {
            if (m_ReportOptions != null)
            {
                if (saveAndValidate)
                {
                    m_ReportOptions.Data.DataFolder = m_openTextBoxFolder.ControlText;
                }
                else
                {
                    m_openTextBoxFolder.ControlText = m_ReportOptions.Data.DataFolder;
                }
            }
        }

        private void m_openTextBoxFolder_ButtonClick(object sender)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Browsing starts at the folder currently in the box; cancelling leaves the text
            // unchanged.
            dlg.SelectedPath = m_openTextBoxFolder.ControlText;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_openTextBoxFolder.ControlText = dlg.SelectedPath;
            }

            // The folder dialog is created on each click and disposed after each use, whatever the
            // result.
            dlg.Dispose();
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.m_openTextBoxFolder = new OpenTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Folder zestawów:";
            // 
            // m_openTextBoxFolder
            // 
            this.m_openTextBoxFolder.Location = new System.Drawing.Point(110, 39);
            this.m_openTextBoxFolder.Name = "m_openTextBoxFolder";
            this.m_openTextBoxFolder.Size = new System.Drawing.Size(313, 20);
            this.m_openTextBoxFolder.TabIndex = 2;
            this.m_toolTip.SetToolTip(this.m_openTextBoxFolder, "Folder, w którym okna otwierania i zapisu zestawów zaczynają");
            this.m_openTextBoxFolder.ButtonClick += new OpenTextBox.UserControlEventHandler(this.m_openTextBoxFolder_ButtonClick);
            // 
            // DataFolderGroup
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_openTextBoxFolder);
            this.Name = "DataFolderGroup";
            this.Size = new System.Drawing.Size(432, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
