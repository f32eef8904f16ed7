/*
 * Builds the identification-data assistant for taxpayer and spouse. Initialize lays out a 15-row
 * table, and Create labels fourteen rows and two person columns. Create then fills Mapa with 28
 * entries, each pairing a master-document field number with an edit control and value type.
 * Taxpayer entries use fields "1" and "11" to "23", and spouse entries use "2" and "24" to "36".
 * Map runs last, for table "1".
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Pity.Controls;

namespace Pity.Assistants
{
  /// <summary>
  /// Zawiera definicje metod i właściwości dła asystentów sekcji Dane identyfikacyjne podatników.
  /// </summary>
  public class DaneIdentyfikacyjneAssistantComponent : Components.BaseLayoutAssistantComponent
  {
    /// <summary>
    /// Inicjalizacja obiektu.
    /// </summary>
    protected override void Initialize()
    {
      base.Initialize();
      RowsClear("1");

      // The 15 covers header row 0 plus the data rows 1 to 14 labelled in Create.
      AddTable("1", new int[2] { 160, 160 }, new System.Drawing.Point(3, 3), 15);
    }

    /// <summary>
    /// Tworzenie kontrol asystenta.
    /// </summary>
    /// <param name="documents">Dokument, którego pola będą wyświetlane w asystencie.</param>
    /// <param name="parameters">Numery poszczególnych pól edycyjnych.</param>
    public override void Create(Documents documents, params object[] parameters)
    {
      base.Create(documents, parameters);
      SetHeader("Dane identyfikacyjne podatników");

      AddHeader("1", "Podatnik:", 1, 0, true);
      AddHeader("1", "Małżonek:", 2, 0, true);
      // The row labels run 1 to 14 in column 0. Their order must match the Mapa entries below,
      // whose row numbers come from a running counter rather than being written out.
      AddHeader("1", "NIP / PESEL:", 0, 1);
      AddHeader("1", "Nazwisko:", 0, 2);
      AddHeader("1", "Pierwsze imię:", 0, 3);
      AddHeader("1", "Data urodzenia (dd-mm-rrrr):", 0, 4);
      AddHeader("1", "Kraj:", 0, 5);
      AddHeader("1", "Województwo:", 0, 6);
      AddHeader("1", "Powiat:", 0, 7);
      AddHeader("1", "Gmina:", 0, 8);
      AddHeader("1", "Ulica:", 0, 9);
      AddHeader("1", "Nr domu:", 0, 10);
      AddHeader("1", "Nr lokalu:", 0, 11);
      AddHeader("1", "Miejscowość:", 0, 12);
      AddHeader("1", "Kod pocztowy:", 0, 13);
      AddHeader("1", "Poczta:", 0, 14);

      Document doc = documents.GetMasterDocument();

      // A new list is assigned on every Create call, so entries from an earlier call are replaced,
      // not appended to.
      Mapa = new List<Components.AssistantComponentMap>();

      // item counts 1 to 14 alongside the row labels. rownum is the next document field number,
      // and the post-increment means its first use yields "11" while the variable then holds 12.
      int item = 1;
      int rownum = 11;
    
      // NIP/PESEL comes from field "1", outside the counted run, so the run starts at the surname:
      // "11" Nazwisko, "12" first name, "13" birth date, and so on up to "23" Poczta.
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] {"1"}, item++, 1, EditControlType.Text, ValueType.TNipPesel));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] {(rownum++).ToString()}, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] {(rownum++).ToString()}, item++, 1, EditControlType.Text, ValueType.TString)); 
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TData));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      // Województwo is the only combo entry here; it passes the Wojewodztwa source instead of a
      // value type and maps to field "15".
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Combo, SourceType.Wojewodztwa));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));
      // The postal code, field "22", uses TPostCode. Inserting or removing any entry in this run
      // shifts every later field number and row together.
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TPostCode));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 1, EditControlType.Text, ValueType.TString));

      // After the taxpayer run, item is 15 and rownum is already 24. Both are reset explicitly, so
      // the spouse block starts at row 1 and field "24" whatever the run above does.
      item = 1;
      rownum = 24;
      // The spouse entries repeat the taxpayer layout with 2 as the fourth argument: NIP/PESEL
      // from "2", surname "24", Województwo "28", postal code "35", Poczta "36".
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { "2" }, item++, 2, EditControlType.Text, ValueType.TNipPesel));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TData));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Combo, SourceType.Wojewodztwa));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TPostCode));
      Mapa.Add(new Components.AssistantComponentMap(doc, new string[1] { (rownum++).ToString() }, item++, 2, EditControlType.Text, ValueType.TString));



      // Map is called only after the headers and all 28 Mapa entries are in place.
      Map("1", this);
    }
  }
}
