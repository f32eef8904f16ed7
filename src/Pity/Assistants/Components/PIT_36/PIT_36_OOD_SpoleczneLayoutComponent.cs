/*
 * Lays out the social insurance contributions of the master form as a three-row table. Row 0 holds
 * the column headers, row 1 the total and row 2 the foreign share, each with a taxpayer and a
 * spouse column.
 */
using System.Collections.Generic;

namespace Pity.Assistants.Components.PIT_36
{
    /// <summary>
    /// Odliczenia od dochodu - składki na ubezpieczenia społeczne (PIT-36, poz. 137-140).
    /// </summary>
    public class PIT_36_OOD_SpoleczneLayoutComponent : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            AddTable("1", new int[2] { 160, 160 }, new System.Drawing.Point(3, 3), 3);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);

            SetHeader("Odliczenia od dochodu - składki na ubezpieczenia społeczne");

            AddHeader("1", "Podatnik:", 1, 0, true);
            AddHeader("1", "Małżonek:", 2, 0, true);
            AddHeader("1", "Składki na ubezpieczenia społeczne:", 0, 1);
            AddHeader("1", " w tym zagraniczne:", 0, 2);

            Document doc = documents.GetMasterDocument();
            Mapa = new List<AssistantComponentMap>();

            // Podatnik 137 i 139, małżonek 138 i 140.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "137" }, 1, 1));
            // The third argument is the row and the fourth the column, which puts 139 on the
            // foreign-share row beneath 137.
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "139" }, 2, 1));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "138" }, 1, 2));
            Mapa.Add(new AssistantComponentMap(doc, new string[1] { "140" }, 2, 2));

            // Called once Mapa holds all four entries.
            Map("1", this);
        }
    }
}
