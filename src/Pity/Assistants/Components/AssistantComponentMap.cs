/*
 * Describes one cell of an assistant table: the document fields it is bound to, its position (Row,
 * Column), the editor and value type it uses, and optional hooks for computing a value
 * (OnCalculate through Compute), a second button (Edit2Map) and an execute action. The
 * constructors chain, so each richer overload first runs the four-argument one, which decides
 * Edit1Enabled from the field count. Enabled is derived each time it is read from OnOff, ReadOnly
 * and the bound field's attribute, and reading it can also clear Edit1Enabled and Edit2Enabled.
 */
using System;
using Pity.Controls;
using System.Drawing;
using System.Windows.Forms;
using ValueType = Pity.Controls.ValueType;


namespace Pity.Assistants.Components
{
	// obliczenia asystenta
	public class AssistantComponentMap
	{
		// zdarzenie dla asystenta
		public delegate object Calculate(Document doc);

		public event Calculate OnCalculate;

		public Pity.Controls.ValueType Typ
		{
			get { return typ; }
			set { typ = value; }
		}

		public Pity.Controls.EditControlType EditControlType
		{
			get { return editControlType; }
			set { editControlType = value; }
		}

		public SourceType SourceType
		{
			get { return m_SourceType; }
			set { m_SourceType = value; }
		}

		public string[] Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// Checks run in order: a false enabled disables the cell, a ReadOnly cell without OnOff is
		/// disabled, and OnOff enables it. Otherwise only a single bound field whose attribute is
		/// Default or NotRequired enables it. For example, ReadOnly=true with OnOff=false gives
		/// false before the document is looked at.
		/// </summary>
		public bool Enabled
		{
			get
			{
				if (enabled == false)
				{
					return false;
				}

				if (ReadOnly == true && OnOff == false)
				{
					return false;
				}

				if (OnOff == true)
				{
					return true;
				}

				bool result = false;
				// jeżeli pole jest wymagane oraz nie puste
				if (Fields != null && Fields.Length == 1)
				{
					if (Document.GetField(Fields[0]).Attribute == Field.FieldAttribute.Default ||
						Document.GetField(Fields[0]).Attribute == Field.FieldAttribute.NotRequired)
					{
						result = true; // odblokuj pole przypadki 6.1 i 6.2 oraz inne komórki asystenta

					}
					else // pole nie dostępne
					{
						// Reading Enabled has a side effect here: both edit flags are cleared for
						// a field whose attribute is neither Default nor NotRequired.
						Edit1Enabled = false;
						Edit2Enabled = false;
					}
				}

				// With no fields, or with more than one, the result stays false and the edit flags
				// are left untouched.
				return result;
			}
		}

		public Document Document
		{
			get;
			set;
		}

		public string[] Fields
		{
			get;
			set;
		}

		public int Row
		{
			get;
			set;
		}

		public int Column
		{
			get;
			set;
		}

		public bool Edit1Enabled
		{
			get;
			set;
		}

		public bool Edit2Enabled
		{
			get;
			set;
		}

		public bool OnOff
		{
			get;
			set;
		}

		public bool ReadOnly
		{
			get;
			set;
		}

		public BaseAssistantComponent MainView
		{
			get;
			set;
		}


		public Edit2AssistantComponentMap Edit2Map
		{
			get;
			set;
		}

        // uwaga nie usuwaj!!!
		public ExecuteInputMap ExecuteInputMap
		{
			get;
			set;
		}

        // uwaga nie usuwaj!!!
		public AssistantComponentMap() {}

		/// <summary>
		/// Edit1Enabled starts true only when exactly one field is given. For example, fields
		/// {"301"} keep it true, while null or two fields clear it. Typ keeps its TNumeric default
		/// unless an overload sets it.
		/// </summary>
		public AssistantComponentMap(Document document, string[] fields, int row, int column)
		{
			Document = document;
			Fields = fields;
			Row = row;
			Column = column;
			Edit1Enabled = true;
			Edit2Enabled = false;

			// wyłączenie pola jeżeli nie jest tylko 1 pole
			if (fields == null || fields.Length != 1)
			{
				Edit1Enabled = false;
			}
		}

		public AssistantComponentMap(Document document, string[] fields, int row, int column, ValueType typ)
			: this(document, fields, row, column)
		{
			Typ = typ;
		}

		public AssistantComponentMap(Document document, string[] fields, int row, int column, string[] text)
			: this(document, fields, row, column)
		{
			Text = text;
		}

		public AssistantComponentMap(Document document, string[] fields, int row, int column, EditControlType editControlType)
			: this(document, fields, row, column)
		{
			EditControlType = editControlType;
		}		

		public AssistantComponentMap(Document document, string[] fields, int row, int column, EditControlType editControlType, ValueType typ)
			: this(document, fields, row, column, editControlType)
		{
			Typ = typ;
		}

		public AssistantComponentMap(Document document, string[] fields, int row, int column, EditControlType editControlType, SourceType sourceType)
			: this(document, fields, row, column, editControlType)
		{
			SourceType = sourceType;
		}

		public AssistantComponentMap(Document document, string[] fields, int row, int column, string[] text, EditControlType editControlType, ValueType typ)
			: this(document, fields, row, column, editControlType, typ)
		{
			Text = text;
		}

		/// <summary>
		/// Returns null when nothing is subscribed; with several subscribers, the delegate call
		/// returns the last handler's result.
		/// </summary>
		public object Compute(Document doc)
		{
			if (OnCalculate == null)
			{
				return null;
			}
			return OnCalculate(doc);
		}
	
	    private Pity.Controls.ValueType typ = Pity.Controls.ValueType.TNumeric;
		private EditControlType editControlType;
		private Pity.Controls.SourceType m_SourceType;
		private string[] text;
		private bool enabled = true;
	}

	// klasa mapująca dane dla warta 
	public class Edit2AssistantComponentMap
	{
		public delegate void Click(Document doc);

		public event Click OnClick;

		public string Text
		{
			get;
			set;
		}

		public Size Size
		{
			get { return size; }
			set { size = value; }
		}

		public void Edit2Click(Document doc)
		{
			if (OnClick == null)
			{
				return;
			}
			OnClick(doc);
		}

	    /// <summary>
	    /// Default button size, used when the one-argument constructor is chosen.
	    /// </summary>
	    private Size size = new Size(133, 22);

		public Edit2AssistantComponentMap(string text)
		{
			Text = text;
		}

		public Edit2AssistantComponentMap(string text, Size size)
			: this(text)
		{
			Size = size;
		}

	}
}
