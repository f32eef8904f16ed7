/*
 * A TableLayoutPanel that turns a list of AssistantComponentMap entries into input controls placed
 * at each entry's column and row. Create walks the list, resolves the single bound field of each
 * entry, builds the matching control through CreateControl, names it after the field and adds it
 * to the grid. Entries without exactly one resolvable field produce an unnamed, disabled control.
 * CreateControl picks the control class from EditControlType and links it to the document, the
 * fields and the entry's Compute handler. It also adds the second edit button, the execute handler
 * and the text length limit when the entry calls for them. The Find methods then look controls up
 * by those field names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pity.Assistants.Components;
using Pity.Controls;

namespace Pity.Assistants.Controls
{
    /// <summary>
    /// Klasa reprezentuje tabelę w której wyświetlane są kontrolki do danych.
    /// </summary>
    public class AssistantTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Tworzy nową instancję obiektu.
        /// </summary>
        public AssistantTableLayoutPanel() : base() { }

        /// <summary>
        /// Znajduje kontrolkę na podstawie jej nazwy.
        /// </summary>
        /// <param name="name">Nazwa kontrolki.</param>
        /// <returns>Kontrolka. Jeśli nie znaleziono zwraca null.</returns>
        public Control FindInputControl(string name)
        {
            Control result = null;

            // The ControlCollection string indexer returns the first child whose Name matches the
            // key, ignoring case, and null when none does.
            result = Controls[name];

            return result;
        }

        /// <summary>
        /// Znajduje kontrolkę na podstawie jej nazwy z listy przekazanej w parametrach.
        /// Zwraca pierwszą napotkaną. W przeciwnym wypadku zwraca null.
        /// </summary>
        /// <param name="names">Nazwy kontrolek.</param>
        /// <returns>Kontrolka. Jeśli nie znaleziono zwraca null.</returns>
        public Control FindInputControlIfPosible(string[] names)
        {
            Control result = null;

            // Names are tried in array order and the first match wins; an empty array returns
            // null.
            for (int i = 0; i < names.Length; i++)
            {
                result = Controls[names[i]];
                if (result != null)
                    return result;
            }

            return result;
        }

        /// <summary>
        /// Tworzy zawartość kontrolki.
        /// </summary>
        /// <param name="mapa">Składnik mapowania.</param>
        /// <param name="mainView">Główny obiekt Asystenta.</param>
        public void Create(List<AssistantComponentMap> mapa, BaseAssistantComponent mainView)
        {
            // Layout is suspended while all controls are added and resumed once at the end, so the
            // grid is laid out a single time.
            this.SuspendLayout();

            PageField field;
            string name;
            Pity.Controls.BaseInputControl control;

            foreach (AssistantComponentMap amap in mapa)
            {
                field = null;
                // A field is looked up only when the entry is bound to exactly one field name;
                // entries with no names or several names leave field null.
                if (amap.Fields != null && amap.Fields.Length == 1)
                {
                    field = amap.Document.GetField(amap.Fields[0]);
                }

                name = string.Empty;
                if (field != null)
                    name = field.Name;
                control = CreateControl(amap);
                control.Name = name;
                // A control whose field was not found is always disabled, whatever the entry's
                // Enabled flag says.
                control.Enabled = field != null ? amap.Enabled : false;
                control.Dock = DockStyle.Bottom;
                control.MainView = mainView;
                // TableLayoutPanel's Add overload places the control at amap.Column and amap.Row.
                this.Controls.Add(control, amap.Column, amap.Row);
            }

            this.ResumeLayout();
        }

        private Pity.Controls.BaseInputControl CreateControl(AssistantComponentMap mapa)
        {
            Pity.Controls.BaseInputControl result = null;

            // Only Text, Check, Combo and Numeric are handled; any other type leaves result null,
            // and the assignment after the switch throws NullReferenceException.
            switch (mapa.EditControlType)
            {
                case EditControlType.Text:					
                    result = new TextInputControl(mapa.Edit1Enabled, mapa.Edit2Enabled, mapa.Typ);
					(result as TextInputControl).ReadOnly = mapa.ReadOnly;					
                    break;
                case EditControlType.Check:
                    // Check boxes never get edit buttons and carry no value type; their label
                    // comes from mapa.Text.
                    result = new CheckInputControl(false, false, Pity.Controls.ValueType.Null, mapa.Text);
                    break;
				case EditControlType.Combo:
					result = new ComboboxInputControl();
					(result as ComboboxInputControl).Edit1Enable = false;
					(result as ComboboxInputControl).Edit2Enable = false;
					(result as ComboboxInputControl).SourceType = mapa.SourceType;
					break;
				case EditControlType.Numeric:
					result = new NumericUpDownInputControl();					
					break;
            }
			
            result.Document = mapa.Document;
            // The control's OnCalculate event is routed to the entry's Compute method.
            result.OnCalculate += new BaseInputControl.Calculate(mapa.Compute);
            result.Fields = mapa.Fields;


            // An Edit2Map turns the second edit button on even if the constructor above disabled
            // it, and copies its caption, size and click handler.
            if (mapa.Edit2Map != null)
            {
                result.Edit2Enable = true;
                result.Edit2Text = mapa.Edit2Map.Text;
                result.Edit2Size = mapa.Edit2Map.Size;
                result.OnEdit2Click += new Edit2AssistantComponentMap.Click(mapa.Edit2Map.Edit2Click);
            }

            if (mapa.ExecuteInputMap != null)
            {
                // Execute handlers are wired only to exact CheckInputControl or
                // ComboboxInputControl instances, because GetType is compared for equality;
                // subclasses and other controls ignore ExecuteInputMap.
                if (result.GetType() == typeof(CheckInputControl) || result.GetType() == typeof(ComboboxInputControl))
                {
                    if (result.GetType() == typeof(CheckInputControl))
                        (result as CheckInputControl).OnExecute += new ExecuteInputMap.ExecuteDelegate(mapa.ExecuteInputMap.Execute);
                    else
                        (result as ComboboxInputControl).OnExecute += new ExecuteInputMap.ExecuteDelegate(mapa.ExecuteInputMap.Execute);
                }
            }

            // Text controls take their MaxLength from the first bound field, so input is limited
            // to that field's length.
            if (result != null && mapa.Fields != null && result.GetType() == typeof(TextInputControl))
            {
                PageField field = mapa.Document.GetField(mapa.Fields[0]);
                (result as TextInputControl).MaxLength = field.MaxLength;
            }

            return result;
        }
    }
}
