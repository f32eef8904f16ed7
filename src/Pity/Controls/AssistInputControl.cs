/*
 * A DevExpress user control that ties one input to fields of a Document. It has an optional left
 * button (btn1, default text "Σ") and an optional right button (btn2). Assigning Fields subscribes
 * to each named field's ValueChanged. Only changes to the first name are cached into Value,
 * through RefreshValue. When focus leaves the control, OnLeave writes Value back into that first
 * field and validates the whole document. Document must therefore be set before Fields is assigned
 * and before the control can lose focus.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Pity.Dialogs;
using Pity.Properties;
namespace Pity.Controls
{
    public partial class AssistInputControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Handlers of OnCalculate receive the document and return the computed value as an object.
        /// </summary>
        public delegate object Calculate(Document doc);
        public event Calculate OnCalculate;

        #region Properties
        /// <summary>
        /// Typ danych obslugiwany przez item
        /// </summary> 
        public ValueType Typ 
        {
            get
            {
                return typ;
            }
            set 
            {
                typ = value;
            }
        }

        public Document Document { get; set; }
        #endregion

        void field_ValueChanged(PageFieldEventArgs arg)
        {
            RefreshValue(arg.FieldName, arg.Value);
        }

        /// <summary>
        /// Only changes to fields[0] are cached. With Fields = {"32", "33"}, a change to "33"
        /// leaves Value untouched.
        /// </summary>
        public void RefreshValue(string name, object v)
        {            
            if (fields != null && fields.Length > 0 && name == fields[0])
                _value = v;
        }

        private string[] fields;
        /// <summary>
        /// Nazwy pol przekazane interfejsowi.
        /// </summary>
        public string[] Fields
        { 
            get
            {
                return fields;
            }
            set 
            {
                // Assigning null is ignored, and the previous names and subscriptions stay in
                // place.
                if (value == null) return;
                fields = value;
                PageField f;
                // Document.GetField is called for every name, so Document must already be set. A
                // name it does not resolve leaves f null, and the next line then throws.
                foreach(string st in fields)
                {
                    f = Document.GetField(st);
                    f.ValueChanged += new Field.ValueChangedDelegate(item_ValueChanged);
                    f.OnValueChanged();
                }
            }
        }

        void item_ValueChanged(PageFieldEventArgs arg)
        {
            RefreshValue(arg.FieldName, arg.Value);
        }

        private bool sumator = false;
		/// <summary>
		/// Widocznosc kontrolki sumatora
		/// </summary>
        public bool ControlButton1Visible
        {
            get
            {
                return sumator;
            }
            set 
            {
                sumator = value;
                // The getter returns the stored flag, not btn1's current Visible state.
                btn1.Visible = sumator;
            }
        }

        private string control_sumator_text = "Σ";
        /// <summary>
        /// Tekst przycisku dla sumatora domyslnie 'Σ'
        /// </summary> 
        public string ControlButton1Text
        {
            get
            {
                return control_sumator_text;
            }
            set 
            {
                control_sumator_text = value;
                btn1.Text = control_sumator_text;
            }
        }

        /// <summary>
        /// This default of 24 only reaches btn1 once the width setter runs. Until then, btn1 keeps
        /// the designer size of 20 by 22.
        /// </summary>
        private int btn1_width = 24;
		/// <summary>
		/// Rozmiar przycisku sumatora
		/// </summary>
        public int ControlButton1Width
        {
            get
            {
                return btn1_width;
            }
            set 
            {
                btn1_width = value;
                // Width and height are always applied together from the stored pair. Setting
                // ControlButton1Width = 30 requests 30 by 22, but btn1's MaximumSize of 22 by 22
                // from the designer limits the size that is actually applied.
                btn1.Size = new System.Drawing.Size(btn1_width, btn1_height);
            }
        }

        private int btn1_height = 22;
		/// <summary>
		/// Rozmiar przycisku sumatora.
		/// </summary>
        public int ControlButton1Height
        {
            get
            {
                return btn1_height;
            }
            set 
            {
                btn1_height = value;
                btn1.Size = new System.Drawing.Size(btn1_width, btn1_height);
            }
        }

		private string control_button_text = string.Empty;
		/// <summary>
		/// Tekst w przycisku.
		/// </summary>
        public string ControlButton2Text
        {
            get
            {
                return control_button_text;
            }
            set 
            {
                control_button_text = value;
                btn2.Text = control_button_text;
            }
        }

        private bool custom = false;
        /// <summary>
        /// Widocznosc elementu edit2 (przycisk)
        /// </summary>
        public bool ControlButton2Visible
        {
            get
            {
                return custom;
            }
            set 
            {
                custom = value;
                btn2.Visible = custom;
            }
        }

		private int btn2_width = 139;
		/// <summary>
		/// Rozmiar przycisku.
		/// </summary>
		public int ControlButton2Width
		{
			get
			{
				return btn2_width;
			}
			set
			{
				btn2_width = value;
				// Only the width changes here. The height is taken from btn2's current size.
				btn2.Size = new System.Drawing.Size(btn2_width, btn2.Size.Height);
			}
		}

        /// <summary>
        /// Value is read-only from outside. Only RefreshValue changes it, and it stays null until
        /// the first field reports a value.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
        }

		private bool controlEditEnable = true;
        public bool ControlEditEnable
        {
            get
            {
                return controlEditEnable;
            }
            set
            {
                controlEditEnable = value;
            }
        }

#region Private memebers 
		private ValueType typ = ValueType.TNumeric;
		private object _value = null;
#endregion

        public AssistInputControl()
            :
            base()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so btn1 and btn2 exist before the
        /// visibility setters touch them.
        /// </summary>
        public AssistInputControl(bool button1Visible, bool button2Visible)
            : this()
        {
            this.ControlButton1Visible = button1Visible;
            this.ControlButton2Visible = button2Visible;
        }

		/// <summary>
		/// The visibility flags are applied first, through the chained constructor, and then Name
		/// and Enabled.
		/// </summary>
		public AssistInputControl(string name, bool enabled, bool edit1Visible, bool edit2Visible)
			: this(edit1Visible, edit2Visible)
		{
            this.Name = name;
            this.Enabled = enabled;
        }

		private void btn1_Click(object sender, EventArgs e)
		{
			KalkulatorDialog calc = new KalkulatorDialog("PrzychodyZPracy");
			KosztyUzyskaniaDialog calc2 = new KosztyUzyskaniaDialog("Base");
			OdliczeniaRehabilitacyjneDialog calc3 = new OdliczeniaRehabilitacyjneDialog();

			calc.FieldName = this.Name;
		}

		/// <summary>
		/// Fields must be non-null here, or indexing Fields[0] throws. If the first field is not
		/// found, the method returns before base.OnLeave, so the Leave event is not raised.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			PageField f = Document.GetField(Fields[0]);
			if (f == null) return;
			// The field is updated and given the cached Value before Document.Validate runs, so
			// validation sees the value just written.
			f.UpdateField();
			f.SetValue(this.Value);
			Document.Validate(null);

			base.OnLeave(e);
		}		
    }
}
