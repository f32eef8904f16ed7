/*
 * Base input box that ties one WinForms editor to named document fields: field changes flow into
 * Value, and leaving the box writes Value back into the first field and validates it. Subclasses
 * supply the editor through EditControl and override Value to route it to that editor. Document
 * must be set before Fields, since the Fields setter subscribes to each field and pulls its
 * current value at once. Two optional side buttons are layered around the editor: the Σ button
 * opens a calculator dialog for the first field, and the other raises OnEdit2Click for the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Pity.Datasets;
using System.IO;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Pity.Assistants.Components;
using Pity.Dialogs;

namespace Pity.Controls
{
    public class BaseInputControl : XtraUserControl
    {
        #region Delegates

        /// <summary>
        /// Returns a value computed from the document, or null to fall back to the changed field's
        /// own value.
        /// </summary>
        public delegate object Calculate(Document doc);

        #endregion

        #region Events

        public event Calculate OnCalculate;
        public event Assistants.Components.Edit2AssistantComponentMap.Click OnEdit2Click;

        #endregion

        #region Private members

        private Document m_doc;
        private string[] fields;
        private object val;

        private Assistants.Components.BaseAssistantComponent m_MainView;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnPlus;
        private SimpleButton btnSumator;
        protected PanelControl m_PanelControl;
        protected DXErrorProvider m_ErrorProvider;

        #endregion


        #region Public properties

        public Document Document
        {
            get { return m_doc; }
            set { m_doc = value; }
        }

        public Assistants.Components.BaseAssistantComponent MainView
        {
            get { return m_MainView; }
            set { m_MainView = value; }
        }

        /// <summary>
        /// nazwy pól dokumentu powiązanych z kontrolką;
        /// przypisanie podpina powiadomienie ValueChanged każdego pola
        /// </summary>
        public string[] Fields
        {
            #region Pole Fields
            get
            {
                return fields;
            }
            set
            {
                if (value == null) return;
                fields = value;
                PageField field;
                foreach (string s in fields)
                {
                    // Each name is resolved against Document, so Document has to be assigned
                    // first.
                    field = Document.GetField(s);
                    field.ValueChanged +=
                        new Field.ValueChangedDelegate(item_ValueChanged);
                    // Raising the notification right after subscribing loads the field's current
                    // value into the box without waiting for a change.
                    field.OnValueChanged();
                }
            }
            #endregion
        }

        public bool Edit1Enable
        {
            get { return btnSumator.Enabled; }
            set
            {
                // The flag drives Enabled and Visible together, so a disabled Σ button is hidden
                // rather than greyed.
                btnSumator.Enabled = value;
                btnSumator.Visible = value;
            }
        }

        public bool Edit2Enable
        {
            get { return btnPlus.Enabled; }
            set
            {
                btnPlus.Enabled = value;
                btnPlus.Visible = value;
            }
        }

        public string Edit2Text
        {
            get { return btnPlus.Text; }
            set { btnPlus.Text = value; }
        }

        public System.Drawing.Size Edit2Size
        {
            get { return btnPlus.Size; }
            set { btnPlus.Size = value; }
        }

        #endregion

        #region Constructors

        public BaseInputControl()
        {
            InitializeComponent();
            // The page, not the box, is the focus container of the box's field, and the box is no
            // stop of its own: when a field's check refuses to let it go, Mono keeps that field as
            // the active control of the container being entered, and another box, which does not
            // hold it, throws "Cannot activate invisible or disabled control" when next focused.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.Selectable, false);
        }

        public BaseInputControl(bool edit1Enabled, bool edit2Enabled, ValueType typ)
            : this()
        {
            this.Edit1Enable = edit1Enabled;
            this.Edit2Enable = edit2Enabled;
        }

        #endregion


        /// <summary>
        /// When OnCalculate is subscribed, its non-null result replaces the field value; with
        /// several subscribers only the last one's return value is seen, as with any multicast
        /// delegate.
        /// </summary>
        void item_ValueChanged(PageFieldEventArgs arg)
        {
            if (OnCalculate == null)
                field_ValueChanged(arg);
            else
            {
                object v = OnCalculate(arg.Document);
                if (v != null) Value = v;
                else
                    field_ValueChanged(arg);
            }
        }

        void field_ValueChanged(PageFieldEventArgs arg)
        {
            RefreshValue(arg.FieldName, arg.Value);
        }

        /// <summary>
        /// The field name is not used; the value alone becomes Value.
        /// </summary>
        public void RefreshValue(string name, object v)
        {
            this.Value = v;
        }

        public void SelectInput()
        {
            this.EditControl.Focus();
        }

        #region Public virtual methods and properties

        /// <summary>
        /// The base keeps the value in a private field; subclasses override this to read and write
        /// their editor directly.
        /// </summary>
        public virtual object Value
        {
            get { return this.val; }
            set { this.val = value; }
        }

        public virtual System.Windows.Forms.Control EditControl { get; set; }
        #endregion

        /// <summary>
        /// Forces the write-back and validation that leaving the box does, without moving focus.
        /// </summary>
        public void UpdateValue()
        {
            OnLeave(null);
        }

        #region Overriden events
        /// <summary>
        /// Only the first field is written back; the other bound fields only feed the displayed
        /// value.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (this.Fields == null || this.Fields.Length == 0)
                return;
            PageField field = Document.GetField(this.Fields[0]);
            if (field == null) return;
            // The value is stored before validation so Validate checks the new value.
            field.SetValue(this.Value);
            Document.Validate(field);
            base.OnLeave(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (this.Fields == null || this.Fields.Length == 0)
                return;
            // Help is looked up by document type and first field name; an empty result leaves the
            // assistant's previous description in place.
            string help = ProgramHelp.GetHelp(this.Document.DocType, this.Fields[0]);
            if (!String.IsNullOrEmpty(help))
                Program.m_formMain.m_assistant.Description = help;
            base.OnEnter(e);
        }

        /// <summary>
        /// Tab goes on through the page: the box keeps no active control of its own (it is no focus
        /// container), so Mono's ContainerControl would select the same field again.
        /// </summary>
        protected override bool ProcessTabKey(bool forward)
        {
            return false;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Disabling the control itself hides the buttons, and re-enabling it does not show them
        /// again: callers must set Edit1Enable and Edit2Enable themselves. A disabled parent (under
        /// Mono the window while a modal dialog is open) leaves them as they are.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!this.Enabled && (Parent == null || Parent.Enabled))
            {
                this.Edit1Enable = false;
                this.Edit2Enable = false;
            }
        }


        #endregion

        #region Private methods
        private void btnSumator_Click(object sender, EventArgs e)
        {
            if (this.Fields != null)
                ShowKalkulator(this.Fields[0]);
        }
        #endregion

        /// <summary>
        /// Without a calculator dataset on the document nothing opens; on Cancel neither the
        /// dataset nor Value changes.
        /// </summary>
        public void ShowKalkulator(String fieldName)
        {
            DataSetKalkulator dsk = Document.DatasetKalkulator;
            if (dsk == null) return;

            CalcDialog dialog = CalcDialog.Create(this.Document.DocType, this.Fields[0]);
            dialog.FieldName = this.Fields[0];
            dialog.Document = this.Document;
            // The dialog starts from the dataset's saved entries and, on OK, writes them back
            // before its result becomes Value.
            dialog.ReadDataset(dsk);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.WriteDataset(dsk);
                this.Value = dialog.Wynik;
                // Returning focus to the editor means a later Leave writes the calculated value
                // into the field.
                EditControl.Select();
            }
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            if (OnEdit2Click != null)
                OnEdit2Click(this.Document);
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
        /// Panel, btnPlus and btnSumator are added in that order; WinForms docks from the last
        /// added to the first, so the Σ button takes the left, btnPlus the right, and the Fill
        /// panel, where subclasses put their editor, gets the width between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelControl = new DevExpress.XtraEditors.PanelControl();
            this.btnPlus = new DevExpress.XtraEditors.SimpleButton();
            this.btnSumator = new DevExpress.XtraEditors.SimpleButton();
            this.m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_PanelControl
            // 
            this.m_PanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_PanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelControl.Location = new System.Drawing.Point(20, 0);
            this.m_PanelControl.Name = "m_PanelControl";
            this.m_PanelControl.Size = new System.Drawing.Size(128, 22);
            this.m_PanelControl.TabIndex = 5;
            // 
            // btnPlus
            // 
            this.btnPlus.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlus.Location = new System.Drawing.Point(148, 0);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(133, 22);
            this.btnPlus.TabIndex = 4;
            this.btnPlus.TabStop = false;
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // btnSumator
            // 
            this.btnSumator.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSumator.Appearance.Options.UseFont = true;
            this.btnSumator.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSumator.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSumator.Location = new System.Drawing.Point(0, 0);
            this.btnSumator.MaximumSize = new System.Drawing.Size(22, 22);
            this.btnSumator.Name = "btnSumator";
            this.btnSumator.Size = new System.Drawing.Size(20, 22);
            this.btnSumator.TabIndex = 3;
            this.btnSumator.TabStop = false;
            this.btnSumator.Text = "Σ";
            this.btnSumator.ToolTip = "Sumator...";
            this.btnSumator.Click += new System.EventHandler(this.btnSumator_Click);
            // 
            // m_ErrorProvider
            // 
            this.m_ErrorProvider.ContainerControl = this;
            // 
            // BaseInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_PanelControl);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnSumator);
            this.Name = "BaseInputControl";
            this.Size = new System.Drawing.Size(281, 22);
            ((System.ComponentModel.ISupportInitialize)(this.m_PanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
