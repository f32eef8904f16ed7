/*
 * Lays out the health insurance contributions of the master form as a three-row table with the
 * same shape as the PIT-36 view. Row 0 holds the headers, row 1 the contributions and row 2 the
 * foreign share, with the taxpayer in column 1 and the spouse in column 2.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.LayoutAssistants.Structured.PIT_37
{
    /// <summary>
    /// Odliczenia od podatku - składki na ubezpieczenie zdrowotne (PIT-37, poz. 108-111).
    /// </summary>
    public class PIT_37_OOP_ZdrowotneLayoutAssistantComponent : BaseLayoutAssistantComponent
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

            // Podatnik 108 i 110, małżonek 109 i 111.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "108" }, 1, 1));
            // The row comes first, then the column, so 110, the taxpayer's foreign share, is
            // placed under 108.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "110" }, 2, 1));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "109" }, 1, 2));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "111" }, 2, 2));

            // Runs after Mapa is complete.
            Map("1", this);
        }
    }
}
