/*
 * Wraps a WinForms check box as an input bound to the first field of its document. A user click
 * flows through the CheckedChanged handler into the field, then validation, then OnExecute
 * subscribers and finally document events. Values loaded through the Value setter are flagged by
 * m_refreshing, so the handler ignores them.
 */
using System;
using System.Windows.Forms;
using Pity.Assistants.Components;

namespace Pity.Controls
{
    /// <summary>
    /// Kratka do zaznaczenia związana z polem typu bool. Zmiana zaznaczenia przez użytkownika od
    /// razu trafia do pola; odświeżenie z pola niczego nie zapisuje.
    /// </summary>
    public class CheckInputControl : BaseInputControl
    {
        #region Delegates

        public event ExecuteInputMap.ExecuteDelegate OnExecute;

        #endregion

        #region Private members

        private System.ComponentModel.IContainer components = null;
        private CheckBox m_CheckBox;
        // true, gdy wartość przychodzi z pola (RefreshValue), a nie od użytkownika
        private bool m_refreshing;

        #endregion

        #region Constructors

        public CheckInputControl()
        {
            InitializeComponent();
        }

        public CheckInputControl(bool edit1Enabled, bool edit2Enabled, ValueType typ, string[] text)
            : this()
        {
            Edit1Enable = edit1Enabled;
            Edit2Enable = edit2Enabled;
            TextArray = text;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Etykieta kratki, np. "XII" lub "cały rok".
        /// </summary>
        public string[] TextArray
        {
            // A null array gives an empty label, and { "cały", "rok" } becomes "cały rok".
            set { m_CheckBox.Text = value == null ? string.Empty : string.Join(" ", value); }
        }

        public override Control EditControl
        {
            get { return m_CheckBox; }
        }

        public override object Value
        {
            // Returns a boxed bool and is never null.
            get { return m_CheckBox.Checked; }
            set
            {
                // Setting Checked raises CheckedChanged. The flag stops that handler from writing
                // the loaded value back into the field and running validation and events again.
                m_refreshing = true;
                try
                {
                    // Null reads as unchecked, and other values go through Convert.ToBoolean, so 1
                    // gives checked and 0 unchecked. A value it cannot convert throws, and finally
                    // still clears the flag.
                    m_CheckBox.Checked = value != null && Convert.ToBoolean(value);
                }
                finally
                {
                    m_refreshing = false;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Zapisuje zmianę użytkownika: pole, przeliczenie dokumentu, zdarzenie OnExecute, a na
        /// koniec zdarzenia zależne od kratek (korekta i ORD-ZU).
        /// </summary>
        private void m_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_refreshing)
                return;
            // Only the first entry of Fields is written. When the document has no such field, the
            // click changes the box and nothing else.
            PageField field = Document.GetField(this.Fields[0]);
            if (field == null) return;

            field.SetValue(this.Value);
            Document.Validate(field);

            if (OnExecute != null)
                OnExecute(this.Document);

            Document.RunEvents(false);
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_CheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).BeginInit();
            this.m_PanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelControl
            // 
            this.m_PanelControl.Controls.Add(this.m_CheckBox);
            // 
            // m_CheckBox
            // 
            this.m_CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBox.Location = new System.Drawing.Point(0, 0);
            this.m_CheckBox.Name = "m_CheckBox";
            this.m_CheckBox.Size = new System.Drawing.Size(128, 22);
            this.m_CheckBox.TabIndex = 0;
            this.m_CheckBox.CheckedChanged += new System.EventHandler(this.m_CheckBox_CheckedChanged);
            // 
            // CheckInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CheckInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).EndInit();
            this.m_PanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
