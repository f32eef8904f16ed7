/*
 * Lays out the health insurance contributions of the master form as a three-row table. Row 0 holds
 * the column headers, row 1 the contributions and row 2 the foreign share, each split between a
 * taxpayer and a spouse column.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Odliczenia od podatku - składki na ubezpieczenie zdrowotne (PIT-36, poz. 174-177).
    /// </summary>
    public class PIT_36_OOP_ZdrowotneLayoutAssistantComponent : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            AddTable("1", new int[2] { 160, 160 }, new System.Drawing.Point(3, 3), 3);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader("Odliczenia od podatku - składki na ubezpieczenie zdrowotne");

            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);
            AddHeader("1", "Składki na ubezpieczenie zdrowotne:", 0, 1);
            AddHeader("1", " w tym zagraniczne:", 0, 2);

            Document doc = documents.GetMasterDocument();
            Mapa = new List<AssistantComponentMap>();

            // Podatnik 174 i 176, małżonek 175 i 177.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "174" }, 1, 1));
            // Row 2, column 1: 176 is the taxpayer's foreign share, placed under 174, and the
            // spouse's 175 and 177 follow in column 2.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "176" }, 2, 1));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "175" }, 1, 2));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "177" }, 2, 2));

            // Binds the table only after all four entries are in Mapa.
            Map("1", this);
        }
    }
}
