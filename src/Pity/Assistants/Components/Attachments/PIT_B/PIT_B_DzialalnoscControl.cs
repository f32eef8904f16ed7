/*
 * Binds the designer-built input controls to a Document. Construction sets Index, which stamps
 * each input control's Tag with a consecutive field number. Create then uses those Tags as field
 * keys, setting each control's enabled state and, for text inputs, its maximum length from the
 * matching PageField.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pity.Assistants.Components.Attachments.PIT_B
    {
    public partial class PIT_B_DzialalnoscControl : DevExpress.XtraEditors.XtraUserControl
        {
        public PIT_B_DzialalnoscControl(int index)
            {
            InitializeComponent();

            // This needs the controls from InitializeComponent. Index 1 numbers the inputs from 7
            // upward, index 2 from 13, and any other value continues from the current tag counter.
            Index = index;
            }

        public void Create(Document document)
            {
            foreach (Control c in Controls)
                {
                if (c.GetType().BaseType == typeof(Pity.Controls.BaseInputControl))
                    {
                    ((Pity.Controls.BaseInputControl)c).Document = document;
                    ((Pity.Controls.BaseInputControl)c).Fields = new string[] { Convert.ToString(c.Tag) };

                    PageField pageField = document.GetField(Convert.ToString(c.Tag));

                    if (pageField != null)
                        {
                        bool enableControl = false;

                        // Only the two read-only attribute combinations disable the control; a
                        // missing field leaves the control untouched.
                        if (pageField.Attribute == Field.FieldAttribute.ReadOnly)
                            {
                            enableControl = false;
                            }
                        else if (pageField.Attribute == (Field.FieldAttribute.ReadOnly | Field.FieldAttribute.NotRequired))
                            {
                            enableControl = false;
                            }
                        else
                            {
                            enableControl = true;
                            }

                        c.Enabled = enableControl;

                        if (c.GetType() == typeof(Pity.Controls.TextInputControl))
                            (c as Pity.Controls.TextInputControl).MaxLength = pageField.MaxLength;
                        }

                    }
                }
            }
        }
    }
