/*
 * Builds the assistant page for the additional-information section as table "1": column 0 holds
 * the question labels, column 1 the taxpayer's answers and column 2 the spouse's. Checkboxes 37 to
 * 40 and year field 41 belong to the taxpayer; 37a to 40a and year field 42 belong to the spouse.
 * Checkboxes 40 and 40a each carry an ExecuteInputMap whose handler switches the matching year
 * field on or off. Create must fill Mapa completely before Map("1", this) binds it to the table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pity.Assistants.Controls;
using Pity.Controls;

namespace Pity.Assistants.Components.Base
{
    public class InformacjeDodatkoweLayoutAssistantComponent : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();
            // Two columns of width 160, placed at (3, 3).
            AddTable("1", new int[]{160,160}, new Point(3, 3), 6);
        }
        
        public override void Create(Documents documents, object[] parameters)
        {   
            base.Create(documents, parameters);
            SetHeader("Informacje dodatkowe");
            Document doc = documents.GetMasterDocument();

            // Row 0 holds the column captions: taxpayer in column 1, spouse in column 2.
            AddHeader("1", "Podatnik / Małżonek:", 0, 0);
            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);

            AddHeader("1", "- uzyskiwał przychody wyłącznie z emerytury - renty zagranicznej:", 0, 1);
            AddHeader("1", "- był obowiązany do sporządzania dokumentacji, o której mowa w art.25a ust.1 ustawy:", 0, 2);
            AddHeader("1", "- korzysta, w roku podatkowym ze zwolnienia na podst. art.44 ust.7a ustawy:", 0, 3);
            AddHeader("1", "- korzystał, w jednym z pięciu lat poprzedzających rok podatkowy ze zwolnienia na podst. art.44 ust.7a ustawy i w roku podatkowym dokonuje doliczenia:", 0, 4);
            AddHeader("1", "Rok, w  którym podatnik korzystał ze zwolnienia na podst. art.44 ust.7a ustawy:", 0, 5);
                        
            // Mapa
            Mapa = new List<AssistantComponentMap>();
            // Each entry is read as field name(s), column, row, editor type; the empty Text array
            // leaves the checkbox without its own caption, because the label sits in column 0.
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "37" }, 1, 1, EditControlType.Check) { Text = new string[] { "" }});
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "38" }, 2, 1, EditControlType.Check) { Text = new string[] { "" } });
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "39" }, 3, 1, EditControlType.Check) { Text = new string[] { "" } });

            ExecuteInputMap map = new ExecuteInputMap();
            // Runs when checkbox 40 is executed and toggles the year field below it.
            map.OnExecute += new ExecuteInputMap.ExecuteDelegate(ci42map_OnExecute);
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "40" }, 4, 1, EditControlType.Check) { ExecuteInputMap = map, Text = new string[] { "" } });
            // Row 5 holds the year, using the TRok value type.
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "41" }, 5, 1, EditControlType.Text, Pity.Controls.ValueType.TRok));

            Mapa.Add(new AssistantComponentMap(doc, new string[] { "37a" }, 1, 2, EditControlType.Check) { Text = new string[] { "" } });
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "38a" }, 2, 2, EditControlType.Check) { Text = new string[] { "" } });
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "39a" }, 3, 2, EditControlType.Check) { Text = new string[] { "" } });

            ExecuteInputMap map2 = new ExecuteInputMap();
            map2.OnExecute += new ExecuteInputMap.ExecuteDelegate(ci42amap_OnExecute);
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "40a" }, 4, 2, EditControlType.Check) { ExecuteInputMap = map2, Text = new string[] { "" } });
            // The spouse's year uses field "42" rather than "41a", and ci42amap_OnExecute looks it
            // up by that same name.
            Mapa.Add(new AssistantComponentMap(doc, new string[] { "42" }, 5, 2, EditControlType.Text, Pity.Controls.ValueType.TRok));
        
            // Binds every entry in Mapa to table "1"; entries added after this call are not bound.
            Map("1", this);
        }

        /// <summary>
        /// Looks up control "41" for this document's type and flips its Enabled state. It does not
        /// read the checkbox value, so each execution inverts whatever state the field is in. If
        /// the control is not found, nothing happens.
        /// </summary>
        private void ci42map_OnExecute(Document doc)
        {
            Control ctrlEnable = ViewPanel.FindControl("41", doc.DocType);
            if(ctrlEnable != null) 
            {
                if (ctrlEnable.Enabled)
                    ctrlEnable.Enabled = false;
                else
                    ctrlEnable.Enabled = true;
            }
        }

        /// <summary>
        /// Same toggle as ci42map_OnExecute, applied to the spouse's year field "42".
        /// </summary>
        private void ci42amap_OnExecute(Document doc)
        {
            Control ctrlEnable = ViewPanel.FindControl("42", doc.DocType);
            if (ctrlEnable != null)
            {
                if (ctrlEnable.Enabled)
                    ctrlEnable.Enabled = false;
                else
                    ctrlEnable.Enabled = true;
            }
        }
    }
}
