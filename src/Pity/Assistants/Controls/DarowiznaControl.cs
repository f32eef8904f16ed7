/*
 * Binds a list of form field names to the text inputs placed by the designer, in order. Create
 * pairs each name with the input whose Tag matches a running counter, links it to the document and
 * main view, and takes its enabled state and maximum length from the matching page field.
 * GetControlByTag does the lookup. Clicking the empty background hands focus to the parent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pity.Assistants.Controls
{
    public partial class DarowiznaControl : DevExpress.XtraEditors.XtraUserControl
    {
        public string[] Fields { get; set; }
        public Components.BaseAssistantComponent MainView { get; set; }

        public DarowiznaControl()
        {
            InitializeComponent();
        }

        public void Create(Document document)
        {
            int groupId = 1;
            int javaId = 1;
            
            // Fields must be set before Create runs, since foreach over null throws. The third
            // name skips tag 3, which no input uses: names 1–4 go to tags 1, 2, 4 and 5.
            foreach (string item in Fields)
            {
                if (javaId == 3)
                {
                    groupId += 1;
                }
                javaId += 1;

                Pity.Controls.TextInputControl textInput = (Pity.Controls.TextInputControl)GetControlByTag(groupId);
                textInput.Document = document;
                textInput.Fields = new string[] { item };
                textInput.Name = item;
                textInput.MainView = MainView;
                
                PageField pf = document.GetField(item);
                // A name the document doesn't know leaves the designer's enabled state and
                // MaxLength as they were.
                if (pf != null)
                {
                    textInput.Enabled = pf.Attribute == Field.AttributeType.ReadWrite ? true : false;
                    textInput.MaxLength = pf.MaxLength;
                }

                groupId += 1;
            }
        }

        private System.Windows.Forms.Control GetControlByTag(object tag)
        {
            System.Windows.Forms.Control result = null;
            foreach (System.Windows.Forms.Control ctrl in this.Controls)
            {
                // Labels have no Tag and are passed over; a tag such as "4" is parsed to match the
                // integer counter.
                if (ctrl.Tag != null && Convert.ToInt32(ctrl.Tag) == Convert.ToInt32(tag)) { return ctrl; }
            }
            return result;
        }

        private void DarowiznaControl_Click(object sender, EventArgs e)
        {
            if (Parent != null) { Parent.Select(); }
        }
    }
}
