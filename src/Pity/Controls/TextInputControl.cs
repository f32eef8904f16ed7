/*
 * Single-field input control around a DevNumericTextBox whose masking and checks follow a
 * ValueType. Setting Typ calls SetProperties to configure the box. For typed entries, a Validating
 * handler passes the text to Validate. Validate builds a matching page field, runs its
 * UserInputValidate, shows any exception message through m_ErrorProvider and cancels the focus
 * change on failure. Value reads the text back as a double for numeric entries and as the raw
 * string for all others.
 */
namespace Pity.Controls
{
    using Pity.Dialogs;
    using Pity.Fields;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TextInputControl : BaseInputControl
    {
        /// <summary>
        /// Backing field for Typ; Value and the click handler read it to decide conversion and
        /// selection.
        /// </summary>
        private ValueType typ;
        /// <summary>
        /// Holds the last value set or read; the getter overwrites it from the text for every
        /// listed type.
        /// </summary>
        private object val;
        private System.ComponentModel.IContainer components;
        private DevNumericTextBox txtValue;

        public TextInputControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the inner text box as the control the base class edits.
        /// </summary>
        public override Control EditControl
        {
            get { return txtValue; }
        }

        /// <summary>
        /// Called only from the Typ setter, so the parameterless constructor leaves the box with
        /// its designer defaults and no mask.
        /// </summary>
        private void SetProperties(ValueType typ)
        {
        	switch(typ)
        	{
        	 	case ValueType.TNumeric:
                    txtValue.Properties.Mask.EditMask = "########0.00;";
                    txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    txtValue.Properties.MaxLength = 10;
                    txtValue.RightToLeft = RightToLeft.Yes;
                	txtValue.Text = "0,00";
        			break;
        	    case ValueType.TString:
                    txtValue.Properties.Mask.EditMask = string.Empty;
                    txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                    txtValue.Text = string.Empty;
                    txtValue.RightToLeft = RightToLeft.Yes;
                	break;
                // The typed cases add a Validating handler instead of a mask; each handler
                // forwards to Validate with its own type.
                case ValueType.TData:
                	txtValue.Validating += new CancelEventHandler(TData_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                    break;
                case ValueType.TNip:
                	txtValue.Validating += new CancelEventHandler(TNip_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                	break;
                case ValueType.TNipPesel:
                	txtValue.Validating += new CancelEventHandler(TNipPesel_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                	break;
                case ValueType.TPesel:
                	txtValue.Validating += new CancelEventHandler(TPesel_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                    break;
                case ValueType.TRegon:
                	txtValue.Validating += new CancelEventHandler(TRegon_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                    break;
                case ValueType.TPostCode:
                	txtValue.Validating += new CancelEventHandler(TPostCode_Validating);
                    txtValue.RightToLeft = RightToLeft.Yes;
                    break;
                // Attaches nothing, so a year is checked only when the three-argument constructor
                // adds TRok_Validating.
                case ValueType.TRok :
                	break;
        	}
        }

        /// <summary>
        /// Typ is set first, so SetProperties runs before the per-type switch below. Only TNumeric
        /// honours edit1Enabled; every other type forces Edit1Enable to false and takes
        /// edit2Enabled as given.
        /// </summary>
        public TextInputControl(bool edit1Enabled, bool edit2Enabled, ValueType typ)
        {
            InitializeComponent();
            Typ = typ;
            switch (typ)
            {
                case ValueType.TNumeric:
                    Edit1Enable = edit1Enabled;
                    Edit2Enable = edit2Enabled;
                	break;
                case ValueType.TString:
                    txtValue.Properties.Mask.EditMask = string.Empty;
                    txtValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                    txtValue.Text = string.Empty;
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TData:
                    txtValue.Validating += new CancelEventHandler(TData_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TNip:
                    txtValue.Validating += new CancelEventHandler(TNip_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TPesel:
                    txtValue.Validating += new CancelEventHandler(TPesel_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TRok:
                    txtValue.Validating += new CancelEventHandler(TRok_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TRegon:
                    txtValue.Validating += new CancelEventHandler(TRegon_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TNipPesel:
                    txtValue.Validating += new CancelEventHandler(TNipPesel_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
                case ValueType.TPostCode:
                    txtValue.Validating += new CancelEventHandler(TPostCode_Validating);
                    Edit1Enable = false;
                    Edit2Enable = edit2Enabled;
                    break;
            }
        }

        /// <summary>
        /// Setting Cancel keeps focus in the box until the input is corrected or cleared.
        /// </summary>
        void TData_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TData);
        }

        void TRok_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TRok);
        }

        void TPesel_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TPesel);
        }

        void TNip_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TNip);
        }

        void TRegon_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TRegon);
        }

        void TPostCode_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TPostCode);
        }

        void TNipPesel_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = this.Validate(txtValue.Text, ValueType.TNipPesel);
        }

        /// <summary>
        /// Returns true when the text is invalid, the reverse of a success flag; the handlers copy
        /// it into Cancel.
        /// </summary>
        private bool Validate(string input, ValueType typ)
        {
            bool error = false;
            // Empty input always passes and clears any earlier error message.
            if (string.IsNullOrEmpty(input))
            {
                this.m_ErrorProvider.SetError(this.txtValue, "");
                return false;
            }
            PageField field = null;
            switch (typ)
            {
                case ValueType.TData:
                    field = new PageDateField();
                    break;
                case ValueType.TNip:
                    field = new PageNipField();
                    break;
                case ValueType.TPesel:
                    field = new PagePeselField();
                    break;
                case ValueType.TRok:
                    field = new PageYearField();
                    break;
                case ValueType.TRegon:
                    field = new PageRegonField();
                    break;
                case ValueType.TNipPesel:
                    field = new PageNipPeselField();
                    break;
                case ValueType.TPostCode:
                    // The pattern matches two digits, a hyphen and three digits: "12-345" fits,
                    // "12345" does not.
                    field = new PageTextField("^[0-9][0-9]-[0-9][0-9][0-9]$");
                    break;
            }
            // TString and TNumeric create no field, so they pass without touching the error
            // provider.
            if (field == null)
            {
                return false;
            }
            try
            {
                // The field signals bad input by throwing. Its message becomes the error text
                // beside the box, and success clears that text.
                field.UserInputValidate(txtValue.Text);
                this.m_ErrorProvider.SetError(this.txtValue, "");
                error = false;
            }
            catch (Exception exception)
            {
                error = true;
                this.m_ErrorProvider.SetError(this.txtValue, exception.Message);
            }
            return error;
        }

        public override object Value
        {
            get
            {
                switch (this.Typ)
                {
                    case ValueType.TNumeric:
                        val = string.IsNullOrEmpty(txtValue.Text) ? 0d : Convert.ToDouble(txtValue.Text);
                        break;
                    case ValueType.TString:
                    case ValueType.TData:
                    case ValueType.TNip:
                    case ValueType.TNipPesel:
                    case ValueType.TPesel:
                    case ValueType.TRok:
                    case ValueType.TRegon:
                    case ValueType.TPostCode:
                        val = txtValue.Text;
                        break;
                }
                return val;
            }
            set
            {
                // Convert.ToString turns null into an empty string, so assigning null clears the
                // box.
                val = value;
                txtValue.Text = Convert.ToString(val);
            }
        }

        public bool ReadOnly
        {
            get
            {
                // Passes through to the editor's ReadOnly, leaving masking and validation in
                // place.
                return this.txtValue.Properties.ReadOnly;
            }
            set
            {
                this.txtValue.Properties.ReadOnly = value;
            }
        }

        public int MaxLength
        {
            get
            {
                // SetProperties sets 10 for numeric entries, so set MaxLength after Typ for the
                // value to stick.
                return this.txtValue.Properties.MaxLength;
            }
            set
            {
                this.txtValue.Properties.MaxLength = value;
            }
        }

        public ValueType Typ
        {
            get { return typ; }
            set
            {
                typ = value;
                SetProperties(typ);
            }
        }

        private void txtValue_Click(object sender, EventArgs e)
        {
            // Selecting all on click lets typing replace the preset "0,00" instead of inserting
            // into it.
            if (Typ == ValueType.TNumeric)
            {
                txtValue.SelectAll();
            }
        }

        /// <summary>
        /// Raw text access that skips the numeric conversion done by Value.
        /// </summary>
        public string ValueText
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                txtValue.Text = value;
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
        /// Designer layout that places the box inside the base m_PanelControl, anchored on all
        /// sides. The focused background turns orange, and disabled text stays black and
        /// right-aligned.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtValue = new DevNumericTextBox();
            this.m_PanelControl.BeginInit();
            this.m_PanelControl.SuspendLayout();
            this.m_ErrorProvider.BeginInit();
            this.txtValue.Properties.BeginInit();
            this.SuspendLayout();
            this.m_PanelControl.Controls.Add(this.txtValue);
            this.txtValue.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txtValue.EditValue = "";
            this.txtValue.Location = new System.Drawing.Point(1, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.Appearance.BorderColor = System.Drawing.Color.Black;
            this.txtValue.Properties.Appearance.Options.UseBorderColor = true;
            this.txtValue.Properties.AppearanceDisabled.BackColor = SystemColors.Control;
            this.txtValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtValue.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtValue.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtValue.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValue.Properties.AppearanceFocused.BackColor = Color.FromArgb(255, 200, 60);
            this.txtValue.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.txtValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.txtValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtValue.RightToLeft = RightToLeft.Yes;
            this.txtValue.Size = new System.Drawing.Size(126, 22);
            this.txtValue.TabIndex = 0;
            this.txtValue.Click += new EventHandler(this.txtValue_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "TextInputControl";
            this.m_PanelControl.EndInit();
            this.m_PanelControl.ResumeLayout(false);
            this.m_ErrorProvider.EndInit();
            this.txtValue.Properties.EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
