/*
 * Drop-down input box whose list is loaded from a text file in the software folder, chosen by
 * SourceType, with every entry and every set value upper-cased so they match. Unlike the base box,
 * it writes to the first bound field on every edit-value change rather than on leave, validates
 * it, then raises OnExecute. Document must be set before SourceType, because the file path comes
 * from the document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Pity.Datasets;
using DevExpress.XtraEditors;
using System.IO;
using Pity.Assistants.Components;
using System.Data;

namespace Pity.Controls
{
    public class ComboboxInputControl : BaseInputControl
    {
        #region Delegates

        public event ExecuteInputMap.ExecuteDelegate OnExecute;

        #endregion

        #region Private members

        private DataView m_dv;
        private SourceType m_sourceType;

        private System.ComponentModel.IContainer components;
        private LookUpEdit m_Combobox;

        #endregion

        #region Public methods

        /// <summary>
        /// Setting this reloads the list at once, so Document must already be assigned.
        /// </summary>
        public SourceType SourceType
        {
            get { return m_sourceType; }
            set
            {
                m_sourceType = value;
                this.SetProperties(m_sourceType);
            }
        }

        public override Control EditControl
        {
            get { return this.m_Combobox; }
        }

        #endregion


        DataTable m_data = new DataTable("Country");
        public ComboboxInputControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// tworzy źródło danych do ComboBox'a
        /// </summary>
        /// <param name="sourceType">typ źródła danych</param>
        private void SetProperties(SourceType sourceType)
        {
            // The file name is appended with no separator, so the returned path has to end with
            // one.
            string path = Document.GetPathToSoftware();
            m_data = new DataTable("Country");

            switch (m_sourceType)
            {

                case SourceType.Kraje:
                    path += "CountryCode.txt";
                    m_data.Columns.Add("Item");
                    using (StreamReader reader = new StreamReader(path))
                    {
                        string s = null;
                        while ((s = reader.ReadLine()) != null)
                        {
                            // Only the part after the first ';' is kept, so a line "PL;Polska"
                            // becomes the entry "POLSKA"; a line with no ';' throws when item[1]
                            // is read.
                            string[] item = s.Split(';');
                            DataRow dr = m_data.NewRow();
                            dr[0] = item[1].ToUpper();
                            m_data.Rows.Add(dr);
                        }
                    }
                    m_dv = new DataView(m_data);
                    this.m_Combobox.Properties.DataSource = m_dv;
                    this.m_Combobox.Properties.DisplayMember = "Item";
                    this.m_Combobox.Properties.ValueMember = "Item";

                    break;

                case SourceType.Wojewodztwa:

                    path += "Wojewodztwa.txt";
                    m_data.Columns.Add("Item");

                    using (StreamReader reader = new StreamReader(path))
                    {
                        string s = null;
                        while ((s = reader.ReadLine()) != null)
                        {
                            DataRow dr = m_data.NewRow();
                            // Each whole line becomes one entry, upper-cased like the country
                            // list.
                            dr[0] = s.ToUpper();
                            m_data.Rows.Add(dr);
                        }
                    }
                    m_dv = new DataView(m_data);
                    this.m_Combobox.Properties.DataSource = m_dv;
                    this.m_Combobox.Properties.DisplayMember = "Item";
                    this.m_Combobox.Properties.ValueMember = "Item";

                    break;

                // Null and Krs load nothing and leave whatever data source the editor already had.
                case SourceType.Null:
                    break;

                case SourceType.Krs:
                    break;
            }
        }

        public override object Value
        {
            get { return m_Combobox.EditValue; }
            // Convert.ToString turns null into an empty string, and upper-casing lets values match
            // the upper-cased list entries.
            set { m_Combobox.EditValue = Convert.ToString(value).ToUpper(); }
        }

        /// <summary>
        /// This also fires when Value is set from a field change, so the value is written straight
        /// back to the first field and validated again.
        /// </summary>
        private void m_Combobox_EditValueChanged(object sender, EventArgs e)
        {
            PageField field = Document.GetField(this.Fields[0]);
            if (field == null) return;
            field.UpdateField();

            field.SetValue(this.Value);
            Document.Validate(field);

            // OnExecute runs after the field is stored and validated, so handlers see the new
            // value in the document.
            if (OnExecute != null)
                OnExecute(this.Document);
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor goes into the base class's fill panel, between the side buttons; NullText ""
        /// shows a blank box when no entry is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Combobox = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).BeginInit();
            this.m_PanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Combobox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelControl
            // 
            this.m_PanelControl.Controls.Add(this.m_Combobox);
            // 
            // m_Combobox
            // 
            this.m_Combobox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Combobox.Location = new System.Drawing.Point(1, 1);
            this.m_Combobox.Name = "m_Combobox";
            this.m_Combobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_Combobox.Properties.NullText = "";
            this.m_Combobox.Properties.ShowFooter = false;
            this.m_Combobox.Properties.ShowHeader = false;
            this.m_Combobox.Properties.UseParentBackground = true;
            this.m_Combobox.Size = new System.Drawing.Size(126, 20);
            this.m_Combobox.TabIndex = 0;
            this.m_Combobox.EditValueChanged += new System.EventHandler(this.m_Combobox_EditValueChanged);
            // 
            // ComboboxInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ComboboxInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).EndInit();
            this.m_PanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Combobox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
