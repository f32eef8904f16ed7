/*
 * Builds the attachments section of the master return, binding every input to a field of the
 * document from GetMasterDocument. Field names are not written out. Instead, one counter starting
 * at 306 is advanced by post-increment as rows are added across the three tables, so statement
 * order decides which field each row edits. Table "1" lists attachment types with a text value
 * each plus two check boxes, table "2" has three check boxes on one row, and table "3" holds one
 * text field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using Pity.Controls;

namespace Pity.Assistants.Components.PIT_36
{
    public class PIT_36_InformacjeZalaczniki : BaseLayoutAssistantComponent
    {
        protected override void Initialize()
        {
            base.Initialize();

            string tableId_1 = "1";
            // Twelve rows match rows 0 to 11 filled in Create. Table "2" has three value columns
            // for its three check boxes on row 0.
            AddTable(tableId_1, new int[2] { 160, 160 }, new Point(3, 3), 12);
            AddTable("2", new int[3] { 106, 106, 106 }, 1);
            string tableId_3 = "3";
            AddTable(tableId_3, new int[1] { 320 }, 1);
        }

        public override void Create(Documents documents, object[] parameters)
        {
            base.Create(documents, parameters);
            SetHeader("Informacje o załącznikach");

            Document masterDoc = documents.GetMasterDocument();
            Mapa = new List<AssistantComponentMap>();
            // The eleven text rows take "306" to "316", the PIT/D check boxes take "317.1" and
            // "317.2", table "2" uses "318.1" to "318.3", and table "3" ends on "319". Inserting
            // or moving a row shifts every later field name.
            int fieldNumber = 306;

            #region Pole 1
            AddHeader("1", "PIT/B:", 0, 0);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 0, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT/D:", 0, 1);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 1, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT-2K:", 0, 2);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 2, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT/M:", 0, 3);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 3, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT/O:", 0, 4);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 4, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT/ZG:", 0, 5);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 5, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "PIT/Z:", 0, 6);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 6, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "SSE-R:", 0, 7);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 7, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "Sprawozdanie finansowe:", 0, 8);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 8, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "Sprawozdanie o realizacji uznanej metody ustalania ceny transakcyjnej:", 0, 9);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 9, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "Certyfikat rezygnacji:", 0, 10);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { (fieldNumber++).ToString() }, 10, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            AddHeader("1", "Załącznik PIT/D dołącza do zeznania:", 0, 11);
            // The first box reads fieldNumber without increasing it and the second one increments
            // it, so both boxes share base 317 with different suffixes.
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { string.Format("{0}.1", fieldNumber) }, 11, 1, new string[] { "Podatnik" }, EditControlType.Check, Pity.Controls.ValueType.Null));
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { string.Format("{0}.2", (fieldNumber++).ToString()) }, 11, 2, new string[] { "Małżonek" }, EditControlType.Check, Pity.Controls.ValueType.Null));

            Map("1", this);
            #endregion

            #region Pole 2
            Mapa.Clear();
            AddHeader("2", "PIT/D został dołączony do:", 0, 0);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { string.Format("{0}.1", fieldNumber) }, 0, 1, new string[] { "PIT-28" }, EditControlType.Check, Pity.Controls.ValueType.Null));
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { string.Format("{0}.2", fieldNumber) }, 0, 2, new string[] { "PIT-36" }, EditControlType.Check, Pity.Controls.ValueType.Null));
            // Only the last of the three check boxes increments the counter, so all three suffixes
            // share base 318.
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { string.Format("{0}.3", fieldNumber++) }, 0, 3, new string[] { "PIT-37" }, EditControlType.Check, Pity.Controls.ValueType.Null));

            Map("2", this);
            #endregion

            #region Pole 3
            Mapa.Clear();
            AddHeader("3", "Identyfikator podatkowy, nazwisko i imię oraz urząd, do którego został złożony załącznik PIT/D:", 0, 0);
            Mapa.Add(new AssistantComponentMap(masterDoc, new string[] { fieldNumber.ToString() }, 0, 1, EditControlType.Text, Pity.Controls.ValueType.TString));

            Map("3", this);
            // Mapa is left empty when Create returns.
            Mapa.Clear();
            #endregion
        }
    }
}
