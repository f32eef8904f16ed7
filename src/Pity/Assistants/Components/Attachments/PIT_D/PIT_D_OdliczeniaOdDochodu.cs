/*
 * Builds the PIT/D deductions page of the assistant. Initialize declares ten numbered tables,
 * where odd ids hold one bold section heading and even ids hold grids of labelled inputs. Create
 * then fills each grid with label text and binds its value cells to numbered fields of the first
 * PIT/D document. Create reuses the inherited Mapa list for every grid: it fills the list with
 * AssistantComponentMap entries and then calls Map with the matching table id. Every id used in
 * Create therefore has to be declared in Initialize first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using Pity.Controls;

namespace Pity.Assistants.Components.Attachments.PIT_D
{
    public class PIT_D_OdliczeniaOdDochodu : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();
            AddTable("1", new int[0], new Point(3, 3), 1);

            string tableId_2 = "2";
            // In each AddTable call the last argument equals the number of rows Create fills in
            // that table. It is three here (rows 0 to 2), two for the heading tables whose text
            // sits on row 1, and one for table "1".
            AddTable(tableId_2, new int[1]{320}, 3);
            AddTable("3", new int[0], 2);
            string tableId_4 = "4";
            AddTable(tableId_4, new int[2]{160, 160}, 3);

            AddTable("5", new int[0], 2);

            string tableId_6 = "6";
            AddTable(tableId_6, new int[1] { 320 }, 3);

            AddTable("7", new int[0], 2);

            string tableId_8 = "8";
            AddTable(tableId_8, new int[1] { 320 }, 3);

            AddTable("9", new int[0], 2);

            string tableId_10 = "10";
            AddTable(tableId_10, new int[2] { 160, 160 }, 3);

        }
        public override void Create(Documents documents, object[] parameters)
        {

            base.Create(documents, parameters);
            SetHeader("Odliczenia od dochodu - PIT/D");

            Document DocPITD = documents.GetDocuments(DocType.PIT_D_Document)[0];
            AddHeader("1", "Ulga odsetkowa z tytułu spłaty odsetek od kredytu (pożyczki) zaciągniętego na cele mieszkaniowe", 0, 0, true, 9);

            #region Pole 2
            // A fresh list is assigned once here, and later grids clear and reuse it, so each Map
            // call sees only the entries added since the last clear.
            Mapa = new List<AssistantComponentMap>();
                // In these calls AddHeader takes column then row, while AssistantComponentMap
                // takes row then column. So the label at column 0, row 0 sits beside field "30" at
                // row 0, column 1.
                AddHeader("2", "Wydatki poniesione na spłatę odsetek od kredytu (pożyczki):", 0, 0);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "30" }, 0, 1));

                AddHeader("2", "Kwota wydatków przypadająca do odliczenia od przychodu w PIT-28:", 0, 1);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "31" }, 1, 1));

                AddHeader("2", "Kwota przypadająca do odliczenia od dochodu w PIT-36 lub w PIT-37:", 0, 2);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "32" }, 2, 1));

            Map("2", this);
            #endregion

            AddHeader("3", "Wniosek małżonków (dotyczy małżonków składających odrębne zeznania PIT-36, PIT-37 lub PIT-28", 0, 1, true, 9);

            #region Pole 4
            // Row 0 carries the two column captions and rows 1 and 2 the amounts. The taxpayer's
            // values go in column 1 and the spouse's in column 2.
            Mapa.Clear();
                AddHeader("4", "Podatnik:", 1, 0, true);
                AddHeader("4", "Małżonek:", 2,0, true);
                AddHeader("4", "Kwota wydatków mieszkaniowych - do odliczenia od przychodu w PIT-28:", 0, 1);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "33" }, 1, 1));

                AddHeader("4", "Kwota wydatków mieszkaniowych - do odliczenia od dochodu w PIT-36 lub w PIT-37:", 0, 2);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "35" }, 2, 1));

                // Field numbers run across each row rather than down each column: row 1 holds "33"
                // then "34", and row 2 holds "35" then "36".
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "34" }, 1, 2));
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "36" }, 2, 2));

            Map("4", this);
            #endregion

            AddHeader("5", "Odliczenia wydatków - na zasadzie praw nabytych", 0, 1, true, 9);

            #region Pole 6
            Mapa.Clear();
                AddHeader("6", "Wydatki mieszkaniowe poniesione w roku podatkowym:", 0, 0);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "38"}, 0, 1));

                AddHeader("6", "Podaj rodzaj:", 0, 1);
                // This is the only entry on the page that passes a control and value type, making
                // it a text input where the other entries pass neither.
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "37" }, 1, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

                AddHeader("6", "Odliczenia, które nie znalazły pokrycia w dochodzie (przychodzie) za lata ubiegłe:", 0, 2);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "39" }, 2, 1));

            Map("6", this);
            #endregion

            AddHeader("7", "Kwota przypadająca do odliczenia od dochodu (przychodu) w roku podatkowym", 0, 1, true, 9);

            #region Pole 8
            Mapa.Clear();
                AddHeader("8", "Ogółem do odliczenia w roku podatkowym:", 0, 0);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "40" }, 0, 1));
                
                AddHeader("8", "Kwota przypadająca do odliczenia od przychodu w PIT-28:", 0, 1);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "41" }, 1, 1));
                
                AddHeader("8", "Kwota przypadająca do odliczenia od dochodu w PIT-36 lub w PIT-37:", 0, 2);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "42" }, 2, 1));
            Map("8", this);
            #endregion

            AddHeader("9", "Wniosek małżonków (dotyczy małżonków składających odrębne zeznania PIT-36, PIT-37 lub PIT-28, z wyjątkiem małżonków, w stosunku do których orzeczono separację", 0, 1, true, 9);

            #region Pole
            // Same two-column layout as table "4", with fields "43"/"44" on row 1 and "45"/"46" on
            // row 2.
            Mapa.Clear();
                AddHeader("10", "Podatnik:", 1, 0, true);
                AddHeader("10", "Małżonek:", 2, 0, true);
                AddHeader("10", "Kwota wydatków mieszkaniowych - do odliczenia od przychodu w PIT-28:", 0, 1);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "43" }, 1, 1));
                
                AddHeader("10", "Kwota wydatków mieszkaniowych - do odliczenia od dochodu w PIT-36 lub w PIT-37:", 0, 2);
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "45" }, 2, 1));

                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "44" }, 1, 2));
                Mapa.Add(new AssistantComponentMap(DocPITD, new string[] { "46" }, 2, 2));

            Map("10", this);
            #endregion
        }
    }
}
