/*
 * Shows one income block of the PIT/M attachment as a borderless nine-row grid without a page
 * header. Create reads the income type from parameters[1] and which PIT/M document to edit from
 * parameters[2]. GetFieldIndex then gives the first field number for that type, and the five
 * amount rows take consecutive numbers from it. The check boxes and the two closing amounts use
 * fixed field names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pity.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_M
{
    public class PIT_M_Control : BaseLayoutAssistantComponent
    {
        private System.ComponentModel.IContainer components;

        protected override void Initialize()
        {
            base.Initialize();

            string table_id = "1";
            // Nine rows cover rows 0 to 8. Row 6 has no label and holds the second check box under
            // the row 5 question.
            AddTable(table_id, new int[]{ 160, 160}, new Point(3, 3), 9);
        }

        

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            SetHeaderVisible(false);
            
            AddHeader("1", "Przychód:", 0, 0);
            AddHeader("1", "Koszty uzyskania przychodów:", 0, 1);
            AddHeader("1", "Dochód:", 0, 2);
            AddHeader("1", "Strata:", 0, 3);

            AddHeader("1", "Należna zaliczka, w tym pobrana przez płatnika:", 0, 4);

            AddHeader("1", "Prawo pobierania pożytków z dochodu dzieci przesługuje::", 0, 5);


            AddHeader("1", "Kwota dochodu:", 0, 7);
            
            AddHeader("1", "Kwota zaliczki:", 0, 8);


            Mapa = new List<AssistantComponentMap>();

            // Both casts throw if the caller puts other types in these slots.
            int eventNumber = (int)parameters[2];
            PIT_M_Dochody_Type dochodyType = (Pity.Assistants.Components.Attachments.PIT_M.PIT_M_Dochody_Type)parameters[1];

            Document doc = documents.GetDocuments(DocType.PIT_M_Document)[eventNumber];

            int fieldIndex = GetFieldIndex(dochodyType);

            // For NajemDzierzawa, rows 0 to 4 get fields "9" to "13". For Renty, rows 1 and 3 get
            // an entry with no field names and the counter does not advance, so rows 0, 2 and 4
            // get "6", "7" and "8".
            Mapa.Add(new AssistantComponentMap(doc, new string[] { fieldIndex.ToString() }, 0, 1));
            if (dochodyType != PIT_M_Dochody_Type.Renty)
            {
                fieldIndex++;
                Mapa.Add(new AssistantComponentMap(doc, new string[] { fieldIndex.ToString() }, 1, 1));
            }

            else Mapa.Add(new AssistantComponentMap(doc, null, 1, 1));


            fieldIndex++;
            Mapa.Add(new AssistantComponentMap(doc, new string[] { fieldIndex.ToString() }, 2, 1));

            if (dochodyType != PIT_M_Dochody_Type.Renty)
            {
                fieldIndex++;
                Mapa.Add(new AssistantComponentMap(doc, new string[] { fieldIndex.ToString() }, 3, 1));
            }
            else Mapa.Add(new AssistantComponentMap(doc, null, 3, 1));


            fieldIndex++;
            Mapa.Add(new AssistantComponentMap(doc, new string[] { fieldIndex.ToString() }, 4, 1));

            // The check boxes share field "28" with suffixes .1 and .2 for every income type.
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "28.1" }, 5, 1, EditControlType.Check) { Text = new string[] { "obojgu rodzicom" } });
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "28.2" }, 6, 1, EditControlType.Check) { Text = new string[] { "tylko jednemu z rodziców" } });

            Mapa.Add(new AssistantComponentMap(doc, new string[] { "29" }, 7, 1));

            Mapa.Add(new AssistantComponentMap(doc, new string[] { "30" }, 8, 1));

            Map("1", this);

        }

        /// <summary>
        /// Gives the start of each type's block of field numbers. Renty's block is three long and
        /// the others are five long, so 6 + 3 = 9, 9 + 5 = 14 and 14 + 5 = 19 follow without gaps.
        /// </summary>
        private int GetFieldIndex(PIT_M_Dochody_Type dochodyType)
        {
            int fieldIndex = 0;
            switch (dochodyType)
            {
                case PIT_M_Dochody_Type.Renty: fieldIndex = 6; break;
                case PIT_M_Dochody_Type.NajemDzierzawa: fieldIndex = 9; break;
                case PIT_M_Dochody_Type.PrawaMajatkowe: fieldIndex = 14; break;
                case PIT_M_Dochody_Type.Inne: fieldIndex = 19; break;
                default: break;
            }
            return fieldIndex;
        }


        #region Destructors
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
