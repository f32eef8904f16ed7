/*
 * Builds a payment/overpayment section as three label-and-value tables and binds their value cells
 * to numbered fields of the master document. Initialize declares the tables. Create first calls
 * base.Create, then writes captions and row labels. For each table it collects
 * AssistantComponentMap entries in Mapa, passes them to Map with the table key and empties the
 * list. Field numbers run without a gap from 188 to 204 across the three tables.
 */
namespace Pity.Assistants.Components.PIT_36
{
  using System.Collections.Generic;
  using Pity.Assistants.Components;
  
  public class PIT_36_ZaplataNadplata : BaseLayoutAssistantComponent
  {
    protected override void Initialize()
    {
      base.Initialize();
      // The last argument equals the number of rows Create fills in each table: one here, eight
      // (rows 0 to 7) for table "2" and two for table "3".
      this.AddTable("1", new int[1 ]{ 320 }, new System.Drawing.Point(3, 3), 1);
      this.AddTable("2", new int[2 ]{ 160, 160 }, 8);
      this.AddTable("3", new int[1 ]{ 320 }, 2);
    }
    
    public override void Create(Documents documents, object[] parameters)
    {
      base.Create(documents, parameters);
      this.SetHeader("Zap\u0142ata / nadp\u0142ata");
      var document = documents.GetMasterDocument();
      // AddHeader takes the column before the row, so this label sits at column 0, row 0; the map
      // entry below uses the reverse order, (row 0, column 1), which puts the value beside it.
      this.AddHeader("1", "Suma wp\u0142aconych zaliczek oraz pobranych przez podatnik\u00f3w:", 0, 0);
      this.Mapa = new List<AssistantComponentMap>();
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ "188" }, 0, 1));
      this.Map("1", this);
      // Mapa is emptied after each Map call so that the entries built for one table are not in the
      // list when the next table is mapped.
      this.Mapa.Clear();
      // Column 1 is the taxpayer and column 2 the spouse; each label row below gets one field per
      // column.
      this.AddHeader("2", "Podatnik", 1, 0, true);
      this.AddHeader("2", "Ma\u0142\u017conek", 2, 0, true);
      this.AddHeader("2", "Podatek z odp\u0142atnego zbycia nieruchomo\u015bci i praw maj\u0105tkowych nabytych lub wybudowanych w latach 2007-2008, o kt\u00f3rych mowa w art.30e ustawy:", 0, 1);
      this.AddHeader("2", "Zrycza\u0142towany podatek dochodowy, o kt\u00f3rym mowa w art.29, 30 i 30a ustawy, je\u017celi podatek ten nie zosta\u0142 pobrany przez p\u0142atnika:", 0, 2);
      this.AddHeader("2", "Zrycza\u0142towany podatek obliczony od przychod\u00f3w (doch\u00f3d\u00f3w), o kt\u00f3rych mowa w art.30a ust.1 pkt 1-5 ustawy, uzyskanych poza granicami Polski:", 0, 3);
      this.AddHeader("2", "Podatek zap\u0142acony za granic\u0105, o kt\u00f3rym mowa w art.30a ust.9 ustawy (przeliczony na z\u0142ote):", 0, 4);
      this.AddHeader("2", "Podatek zap\u0142acony za granic\u0105, o kt\u00f3rym mowa w art.30a ust.10 ustawy (przeliczony na z\u0142ote):", 0, 5);
      this.AddHeader("2", "R\u00f3\u017cnica pomi\u0119dzy zrycza\u0142towanym podatkiem a podatkiem zap\u0142aconym za granic\u0105:", 0, 6);
      this.AddHeader("2", "R\u00f3\u017cnica pomi\u0119dzy podatkiem zap\u0142aconym za granic\u0105 z zrycza\u0142towanym podatkiem:", 0, 7);
      // Counting continues from the single field of table "1". Each entry takes the current number
      // and then increments it, row by row with the taxpayer before the spouse, so row 1 gets 189
      // and 190 and row 7 gets 201 and 202.
      int num = 189;
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 1, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 1, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 2, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 2, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 3, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 3, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 4, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 4, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 5, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 5, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 6, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 6, 2));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 7, 1));
      
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 7, 2));
      
      this.Map("2", this);
      this.Mapa.Clear();
      // num is not reset: after the fourteen entries of table "2" it stands at 203, so these two
      // rows map to 203 and 204.
      this.AddHeader("3", "Kwota do zap\u0142aty:", 0, 0);
      this.AddHeader("3", "Nadp\u0142ata:", 0, 1);
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 0, 1));
        
      this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (num++).ToString()
          }, 1, 1));
      
      this.Map("3", this);
    }
  }
}
