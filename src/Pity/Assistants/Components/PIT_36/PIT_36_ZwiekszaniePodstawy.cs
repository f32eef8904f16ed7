/*
 * Shows one row of the master form, the amounts that increase the tax base, with the taxpayer's
 * field 155 in column 1 and the spouse's field 156 in column 2.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Kwoty zwiększające podstawę obliczenia podatku (PIT-36, poz. 155/156), doliczane do
    /// dochodu do opodatkowania w poz. 165.
    /// </summary>
    public class PIT_36_ZwiekszaniePodstawy : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            // Two rows: row 0 for the column headers and row 1 for the amounts.
            AddTable("1", new int[2] { 160, 160 }, new System.Drawing.Point(3, 3), 2);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader("Zwiększanie podstawy opodatkowania");

            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);
            AddHeader("1", "Kwoty zwiększające podstawę obliczenia podatku:", 0, 1);

            Document doc = documents.GetMasterDocument();
            // A fresh list each time, so a repeated Create keeps no entries from an earlier call.
            Mapa = new List<AssistantComponentMap>();

            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "155" }, 1, 1));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "156" }, 1, 2));

            Map("1", this);
        }
    }
}
