/*
 * Builds the assistant panel for social insurance contribution deductions. It sets up a three-row
 * table with taxpayer and spouse columns and ties its four data cells to master-document fields
 * "91" to "94" through Mapa, before calling Map for table "1".
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Pity.Controls;

namespace Pity.Assistants.Components.PIT_37
{
  /// <summary>
  /// Zawiera definicje metod i właściwości dła asystentów sekcji OdliczeniaOdDochoduSpoleczne.
  /// </summary>
   public class PIT_37_OOD_SpoleczneLayoutAssistantLayout : BaseLayoutAssistantComponent
  {
    protected override void Initialize()
    {
      base.Initialize();

      // The last argument, 3, covers header row 0 plus the two labelled data rows 1 and 2.
      AddTable("1", new int[2] { 160, 160 }, new System.Drawing.Point(3, 3), 3);
    }

    public override void Create(Documents documents, params object[] parameters)
    {
      base.Create(documents, parameters);

      SetHeader("Odliczenia od dochodu - składki na ubezpieczenia społeczne");

      AddHeader("1", "Podatnik:", 1, 0, true);
      AddHeader("1", "Małżonek:", 2, 0, true);
      AddHeader("1", "Składki na ubezpieczenia społeczne:", 0, 1);
      AddHeader("1", " w tym zagraniczne:", 0, 2);

      Document doc = documents.GetMasterDocument();
      Mapa = new List<AssistantComponentMap>();

      // The last two numbers take only the values 1 and 2, matching the two data rows and two
      // person columns named by the headers, so the four entries cover all four data cells.
      Mapa.Add(new AssistantComponentMap(doc, new string[1] {"91"}, 1, 1));
      Mapa.Add(new AssistantComponentMap(doc, new string[1] { "93" }, 2, 1));
      Mapa.Add(new AssistantComponentMap(doc, new string[1] { "92" }, 1, 2));
      Mapa.Add(new AssistantComponentMap(doc, new string[1] { "94" }, 2, 2));

      Map("1", this);
    }
  }
}
