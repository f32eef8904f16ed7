/*
 * Shows one income category of a PIT_36 or PIT_37 master document as a table of five amount rows
 * for the taxpayer and the spouse, and binds each cell to a numbered document field. Create reads
 * the category from parameters and writes the fixed labels. It then asks GetStartIndex for the
 * first field number of the taxpayer column and again for the spouse column, and numbers
 * consecutive rows from each start. Categories differ in the caption and in which rows have no
 * field: Emerytury skips costs and loss, and Razem skips loss.
 */
namespace Pity.Assistants
{
  using System.Collections.Generic;
  using Pity.Assistants.Components;
  
  public class PrzychodyAssistantComponent : BaseLayoutAssistantComponent
  {
    /// <summary>
    /// Create sets this from parameters[0] when parameters is not null; otherwise the value already
    /// set is kept. PrzychodyType.Null leaves the table without field mappings.
    /// </summary>
    public PrzychodyType PrzychodyType { get; set; }
    
    protected override void Initialize()
    {
      base.Initialize();
      // Six rows: the column captions in row 0 and the five amount labels in rows 1 to 5.
      this.AddTable("1", new int[2 ]{ 160, 160 }, new System.Drawing.Point(3, 3), 6);
    }
    
    /// <summary>
    /// Returns the first field number of a category's block for one column; Create numbers the
    /// following rows by incrementing it. Blocks sit back to back: a standard category uses five
    /// numbers, Emerytury three and Razem four, so in PIT_36 ZPracy covers 43-47 and Emerytury
    /// 48-50. The spouse start is always the taxpayer start plus 43 in PIT_36 and plus 27 in
    /// PIT_37, so it follows the taxpayer's Razem block (82+4=86, 60+4=64). Any pairing not listed,
    /// including every other DocType, returns 0.
    /// </summary>
    public static int GetStartIndex(DocType docType, PrzychodyType przychodyType, bool podatnik)
    {
      int index = 0;
      
      switch (docType)
      {
        case DocType.PIT_36_Document:
          switch (przychodyType)
          {
            case PrzychodyType.ZPracy:
              index = podatnik ? 43 : 86;
              break;
            case PrzychodyType.Emerytury:
              index = podatnik ? 48 : 91;
              break;
            case PrzychodyType.Dzialalnosc:
              index = podatnik ? 62 : 105;
              break;
            case PrzychodyType.Prawa:
              index = podatnik ? 72 : 115;
              break;
            case PrzychodyType.Inne:
              index = podatnik ? 77 : 120;
              break;
            case PrzychodyType.DzialalnoscPozarolnicza:
              index = podatnik ? 51 : 94;
              break;
            case PrzychodyType.NajemDzierzawa:
              index = podatnik ? 67 : 110;
              break;
            case PrzychodyType.ZProdukcjiRolnej:
              index = podatnik ? 57 : 100;
              break;
            case PrzychodyType.Razem:
              index = podatnik ? 82 : 125;
              break;
          }
          break;
        case DocType.PIT_37_Document:
          switch (przychodyType)
          {
            case PrzychodyType.ZPracy:
              index = podatnik ? 37 : 64;
              break;
            case PrzychodyType.Emerytury:
              index = podatnik ? 42 : 69;
              break;
            case PrzychodyType.Dzialalnosc:
              index = podatnik ? 45 : 72;
              break;
            case PrzychodyType.Prawa:
              index = podatnik ? 50 : 77;
              break;
            case PrzychodyType.Inne:
              index = podatnik ? 55 : 82;
              break;
            case PrzychodyType.Razem:
              index = podatnik ? 60 : 87;
              break;
          }
          break;
      }
      
      return index;
    }
    
    public override void Create(Documents documents, object[] parameters)
    {
      base.Create(documents, parameters);
      
      var document = this.Documents.GetMasterDocument();
      
      // A non-null array must carry the category at index 0; a null array keeps the PrzychodyType
      // already set on the property.
      if (parameters != null)
        this.PrzychodyType = (PrzychodyType)parameters[0];
      
      int itemIndex = 0;
      
      // Labels are placed column first: the person captions at columns 1 and 2 of row 0, and the
      // amount labels down column 0.
      this.AddHeader("1", "Podatnik:", 1, 0, true);
      this.AddHeader("1", "Ma\u0142\u017conek:", 2, 0, true);
      this.AddHeader("1", "Przych\u00f3d:", 0, 1);
      this.AddHeader("1", "Koszty uzyskania przychodu:", 0, 2);
      this.AddHeader("1", "Doch\u00f3d:", 0, 3);
      this.AddHeader("1", "Strata:", 0, 4);
      this.AddHeader("1", "Zaliczka pobrana przez p\u0142atnika:", 0, 5);
      
      // With PrzychodyType.Null the labels stay, but no caption is set and Map is never called.
      if (this.PrzychodyType != PrzychodyType.Null)
      {
        this.Mapa = new List<AssistantComponentMap>();
        
        switch (this.PrzychodyType)
        {
          // These categories map all five rows in both columns. Types not listed in this switch,
          // such as DzialalnoscPozarolnicza, add no entries and set no caption, yet Map below
          // still runs with the empty list.
          case PrzychodyType.ZPracy:
          case PrzychodyType.Dzialalnosc:
          case PrzychodyType.Prawa:
          case PrzychodyType.Inne:
          case PrzychodyType.ZProdukcjiRolnej:
          case PrzychodyType.NajemDzierzawa:
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, true);
            
            this.SetHeader(this.GetHeader(this.PrzychodyType));
            
            // Map entries take the row first and the column second, the reverse of AddHeader. For
            // example, ZPracy in PIT_37 gives taxpayer rows 1 to 5 the fields 37 to 41.
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 2, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 4, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 1));
            
            // Numbering restarts from the spouse block for column 2; ZPracy in PIT_37 continues
            // there with 64 to 68.
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, false);
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 2, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 4, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 2));
            
            break;
          case PrzychodyType.Emerytury:
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, true);
            
            this.SetHeader("Emerytury - renty oraz inne krajowe \u015bwiadczenia, o kt\u00f3rych mowa w art.34 ust.7 ustawy");
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 1));
            
            // A null field list leaves the cell unmapped while itemIndex stays put, so the three
            // mapped rows take consecutive numbers: in PIT_36, taxpayer rows 1, 3 and 5 get 48, 49
            // and 50.
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 2, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 4, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 1));
            
            // The spouse column repeats the same gaps from its own start, 91 to 93 in PIT_36.
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, false);
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 2, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 4, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 2));
            
            break;
          case PrzychodyType.Razem:
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, true);
            
            this.SetHeader("RAZEM");
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 2, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 1));
            
            // Only the loss row is unmapped here, so the four mapped rows use four numbers, 60 to
            // 63 for the taxpayer in PIT_37.
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 4, 1));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 1));
            
            itemIndex = GetStartIndex(document.DocType, this.PrzychodyType, false);
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 1, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 2, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 3, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, (string[])null, 4, 2));
            
            this.Mapa.Add(new AssistantComponentMap(document, new string[1 ]{ (itemIndex++).ToString()
                }, 5, 2));
            
            break;
        }
        
        // Called once after the switch, with the entries for both columns collected in Mapa.
        this.Map("1", this);
      }
    }
    
    /// <summary>
    /// Returns the caption for a category. Emerytury, Razem and any other unlisted value give an
    /// empty string, and Create sets the captions for the first two as literals instead.
    /// </summary>
    private string GetHeader(PrzychodyType pType)
    {
      string text = string.Empty;
      
      switch (pType)
      {
        case PrzychodyType.ZPracy:
          text = "Nale\u017cno\u015bci ze stosunku pracy, s\u0142u\u017cbowego, sp\u00f3\u0142dzielczego i z pracy nak\u0142adczej";
          break;
        case PrzychodyType.Dzialalnosc:
          text = "Dzia\u0142alno\u015b\u0107 wykonywana osobi\u015bcie, o kt\u00f3rej mowa w art.13 ustawy (w tym umowa o dzia\u0142o i zlecenia)";
          break;
        case PrzychodyType.Prawa:
          text = "Prawa autorskie i inne prawa, o kt\u00f3rych mowa w art.18 ustawy";
          break;
        case PrzychodyType.Inne:
          text = "Inne \u017ar\u00f3d\u0142a doch\u00f3d\u00f3w";
          break;
        case PrzychodyType.DzialalnoscPozarolnicza:
          text = "Pozarolnicza dzi\u0142alno\u015b\u0107 gospodarcza";
          break;
        case PrzychodyType.NajemDzierzawa:
          text = "Najem lub dzier\u017cawa";
          break;
        case PrzychodyType.ZProdukcjiRolnej:
          text = "Dzia\u0142y specjalne produkcji rolnej";
          break;
      }
      
      return text;
    }
  }
}
