/*
 * Base calculator dialog that picks and instantiates the concrete subclass for a document type and
 * field. GetTypeOfCalc maps the pair to a type, and Create invokes that type's parameterless
 * constructor.
 */
using System;
using Pity.Datasets;
using System.Collections;

namespace Pity.Dialogs
{
    public partial class CalcDialog : BaseDialog
    {
		protected Document m_document;

		public Document Document
		{
			get { return m_document; }
			set { m_document = value; }
		}

		public CalcDialog()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Does nothing here; subclasses override the read and write of DataSetKalkulator.
		/// </summary>
		public virtual void ReadDataset(DataSetKalkulator ds )
		{

		}

		public virtual void WriteDataset( DataSetKalkulator ds )
		{
 
		}
		
		public virtual decimal Wynik
		{
			get;
			set;
		}

		public string FieldName
		{
			get { return m_fieldName; }
			set { m_fieldName = value; }
		}

		protected string m_fieldName = string.Empty;

		public static CalcDialog Create(DocType docType, string fieldName)
		{
			CalcDialog dialog = null;

			Type type = GetTypeOfCalc(docType, fieldName);
			dialog = (CalcDialog)type.GetConstructor(Type.EmptyTypes).Invoke(null);

			if (dialog == null)
			{
				dialog = new CalcDialog();
			}

			return dialog;
		}

	    private static Type GetTypeOfCalc(DocType docType, string fieldName)
		{
			// KalkulatorDialog is the fallback for every pair not listed below, including all
			// PIT-36 and PIT-36L fields.
			Type type = typeof(KalkulatorDialog);
			ArrayList array = null;

			//PIT-37
			ArrayList arrayList37 = new ArrayList();
			arrayList37.Add("38");
			arrayList37.Add("65");



			ArrayList arrayListO = new ArrayList();
			arrayListO.Add("15");
			arrayListO.Add("16");
			

			switch (docType)
			{
				case DocType.PIT_37_Document:
					array = arrayList37;
					// ArrayList.Contains compares by Equals, so the name must match exactly:
					// PIT-37 with "65" gives KosztyUzyskaniaDialog, and with "40" it gives
					// KalkulatorDialog.
					if (array.Contains(fieldName))
					{
						type = typeof(KosztyUzyskaniaDialog);
					}
					break;
				case DocType.PIT_O_Document:

					array = arrayListO;
					if (arrayListO.Contains(fieldName))
					{
						type = typeof(OdliczeniaRehabilitacyjneDialog);
					}
					break;
				case DocType.PIT_36_Document:
					break;
				case DocType.PIT_36L_Document:
					break;
			}

			return type;
		}

 
    }
}
