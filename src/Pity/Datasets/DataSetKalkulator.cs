/*
 * Typed ADO.NET data set with three tables of calculator input, each row carrying a FieldName
 * string. The constructor builds the tables once through InitClass, each table's own InitClass
 * fixes its columns, and the DataTable overrides make every row created by NewRow or loading come
 * back as the matching typed row class. Typed row properties read and write columns by name and
 * turn a DBNull cast failure into a StrongTypingException with a Polish message. Only wartosc has
 * a default (0); every other column starts as DBNull until set.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Pity.Datasets
{
	/// <summary>
	/// Dane kalkulatorów pól formularza (sumator, koszty uzyskania, odliczenia
	/// rehabilitacyjne). Zapisywane w pliku zestawu w elemencie DataSetSumator.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	public class DataSetKalkulator : DataSet
	{
		/// <summary>
		/// Created once in InitClass and never replaced, so the table properties always return the
		/// same instances that sit in Tables.
		/// </summary>
		private KalkulatorDataTable m_tableKalkulator;
		private KosztyDataTable m_tableKoszty;
		private OdliczeniaDataTable m_tableOdliczenia;

		/// <summary>
		/// BeginInit and EndInit bracket the table setup so the data set treats it as one
		/// initialization step.
		/// </summary>
		public DataSetKalkulator()
		{
			BeginInit();
			InitClass();
			EndInit();
		}

		#region Tabele
		/// <summary>
		/// Hidden from the property grid; the Content setting makes the designer serialize the
		/// table's contents instead of the reference, and the other two table properties do the
		/// same.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public KalkulatorDataTable Kalkulator
		{
			get { return m_tableKalkulator; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public KosztyDataTable Koszty
		{
			get { return m_tableKoszty; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public OdliczeniaDataTable Odliczenia
		{
			get { return m_tableOdliczenia; }
		}
		#endregion

		/// <summary>
		/// DataSetName becomes the root element when the set is written as XML and each TableName
		/// the element name of its rows, so renaming either changes the file format.
		/// </summary>
		private void InitClass()
		{
			DataSetName = "DataSetKalkulator";
			m_tableKalkulator = new KalkulatorDataTable();
			// Tables are added as Kalkulator, Koszty, Odliczenia, which is also their index order
			// 0, 1, 2 in Tables.
			Tables.Add(m_tableKalkulator);
			m_tableKoszty = new KosztyDataTable();
			Tables.Add(m_tableKoszty);
			m_tableOdliczenia = new OdliczeniaDataTable();
			Tables.Add(m_tableOdliczenia);
		}

		#region Tabele i wiersze
		/// <summary>
		/// Pozycje sumatora pola: opis i kwota; FieldName wskazuje pole formularza.
		/// </summary>
		public class KalkulatorDataTable : DataTable
		{
			/// <summary>
			/// The name set here is the XML element name read back for this table's rows.
			/// </summary>
			public KalkulatorDataTable()
			{
				TableName = "Kalkulator";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Looked up by name on every call, so it reflects the current Columns collection.
			/// </summary>
			public DataColumn FieldNameColumn
			{
				get { return Columns["FieldName"]; }
			}

			/// <summary>
			/// The DataTable calls this whenever it makes a row, so rows from NewRow,
			/// Rows.Add(object[]) and XML loading are all KalkulatorRow instances.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new KalkulatorRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to the DataTable; it has to agree with the type built in
			/// NewRowFromBuilder.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(KalkulatorRow);
			}

			private void InitClass()
			{
				// Element mapping writes each value as a child element of the row in XML.
				DataColumn columnopis = new DataColumn("opis", typeof(string), null, MappingType.Element);
				Columns.Add(columnopis);
				DataColumn columnwartosc = new DataColumn("wartosc", typeof(decimal), null, MappingType.Element);
				// With a 0m default a new row reads 0 from wartosc rather than DBNull, so the
				// typed getter does not throw unless DBNull is stored explicitly.
				columnwartosc.DefaultValue = 0m;
				Columns.Add(columnwartosc);
				DataColumn columnFieldName = new DataColumn("FieldName", typeof(string), null, MappingType.Element);
				Columns.Add(columnFieldName);
			}
		}

		/// <summary>
		/// Wiersz tabeli Kalkulator.
		/// </summary>
		public class KalkulatorRow : DataRow
		{
			/// <summary>
			/// Internal, so outside this assembly rows come only from the table's own factory.
			/// </summary>
			internal KalkulatorRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// The only typed accessor in this row; opis and FieldName are reached through the
			/// DataRow indexer, e.g. row["FieldName"].
			/// </summary>
			public decimal wartosc
			{
				get
				{
					try
					{
						// Unboxing DBNull.Value as decimal throws InvalidCastException, which is
						// rewrapped naming the column and table with the original kept as the
						// inner exception.
						return (decimal)this["wartosc"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'wartosc' tabeli 'Kalkulator' nie ma wartości (DBNull).", e);
					}
				}
				// Writing through the indexer raises the column-changing events and turns an
				// Unchanged row into Modified.
				set { this["wartosc"] = value; }
			}
		}

		/// <summary>
		/// Koszty uzyskania przychodu pola (jeden wiersz na pole FieldName).
		/// </summary>
		public class KosztyDataTable : DataTable
		{
			/// <summary>
			/// Koszty has no defaults at all, so every column of a fresh row is DBNull until
			/// assigned.
			/// </summary>
			public KosztyDataTable()
			{
				TableName = "Koszty";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Returns a detached row with DBNull in each column; it joins the table only after
			/// Rows.Add, as this class has no typed add method.
			/// </summary>
			public KosztyRow NewKosztyRow()
			{
				return (KosztyRow)NewRow();
			}

			/// <summary>
			/// Makes every Koszty row a KosztyRow, so the cast in NewKosztyRow always succeeds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new KosztyRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(KosztyRow);
			}

			private void InitClass()
			{
				// Four decimal amounts, two bool flags and FieldName, in that order; positions 0
				// to 6 are the order of values Rows.Add(object[]) expects.
				DataColumn columnkwotakosztow = new DataColumn("kwotakosztow", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnkwotakosztow);
				DataColumn columnKwotadoodliczenia = new DataColumn("Kwotadoodliczenia", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnKwotadoodliczenia);
				DataColumn columnkwotakosztowdojazdow = new DataColumn("kwotakosztowdojazdow", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnkwotakosztowdojazdow);
				DataColumn columnkwotakosztownielimitowanych = new DataColumn("kwotakosztownielimitowanych", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnkwotakosztownielimitowanych);
				// przychody and dojazdy have no default, so a row that never set them holds DBNull
				// rather than false.
				DataColumn columnprzychody = new DataColumn("przychody", typeof(bool), null, MappingType.Element);
				Columns.Add(columnprzychody);
				DataColumn columndojazdy = new DataColumn("dojazdy", typeof(bool), null, MappingType.Element);
				Columns.Add(columndojazdy);
				DataColumn columnFieldName = new DataColumn("FieldName", typeof(string), null, MappingType.Element);
				Columns.Add(columnFieldName);
			}
		}

		/// <summary>
		/// Wiersz tabeli Koszty.
		/// </summary>
		public class KosztyRow : DataRow
		{
			internal KosztyRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Every getter in this row follows one rule: an unset column throws
			/// StrongTypingException, so code that may meet empty rows checks
			/// IsNull("kwotakosztow") and the like first.
			/// </summary>
			public decimal kwotakosztow
			{
				get
				{
					try
					{
						return (decimal)this["kwotakosztow"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'kwotakosztow' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["kwotakosztow"] = value; }
			}

			/// <summary>
			/// The string here must match the column name given in KosztyDataTable.InitClass.
			/// </summary>
			public decimal Kwotadoodliczenia
			{
				get
				{
					try
					{
						return (decimal)this["Kwotadoodliczenia"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Kwotadoodliczenia' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Kwotadoodliczenia"] = value; }
			}

			/// <summary>
			/// Kept apart from kwotakosztow; nothing in this class ties the two amounts together or
			/// sums them.
			/// </summary>
			public decimal kwotakosztowdojazdow
			{
				get
				{
					try
					{
						return (decimal)this["kwotakosztowdojazdow"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'kwotakosztowdojazdow' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["kwotakosztowdojazdow"] = value; }
			}

			/// <summary>
			/// Any decimal is accepted, negatives included; the table enforces no range.
			/// </summary>
			public decimal kwotakosztownielimitowanych
			{
				get
				{
					try
					{
						return (decimal)this["kwotakosztownielimitowanych"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'kwotakosztownielimitowanych' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["kwotakosztownielimitowanych"] = value; }
			}

			/// <summary>
			/// Unboxing DBNull as bool also throws InvalidCastException, so an unset flag fails
			/// here instead of reading false.
			/// </summary>
			public bool przychody
			{
				get
				{
					try
					{
						return (bool)this["przychody"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'przychody' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["przychody"] = value; }
			}

			/// <summary>
			/// Same as przychody: set the flag before reading it, or test IsNull("dojazdy").
			/// </summary>
			public bool dojazdy
			{
				get
				{
					try
					{
						return (bool)this["dojazdy"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'dojazdy' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["dojazdy"] = value; }
			}

			/// <summary>
			/// Plain text with no uniqueness set on the column, so two Koszty rows may share one
			/// field name.
			/// </summary>
			public string FieldName
			{
				get
				{
					try
					{
						return (string)this["FieldName"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'FieldName' tabeli 'Koszty' nie ma wartości (DBNull).", e);
					}
				}
				set { this["FieldName"] = value; }
			}
		}

		/// <summary>
		/// Wydatki na cele rehabilitacyjne pola: leki w miesiącach 1-12 i inne wydatki 1-4.
		/// </summary>
		public class OdliczeniaDataTable : DataTable
		{
			/// <summary>
			/// Seventeen columns, with no defaults and no key.
			/// </summary>
			public OdliczeniaDataTable()
			{
				TableName = "Odliczenia";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Detached until added through Rows.Add; all sixteen amounts are DBNull at that point.
			/// </summary>
			public OdliczeniaRow NewOdliczeniaRow()
			{
				return (OdliczeniaRow)NewRow();
			}

			/// <summary>
			/// Typed row factory for this table, matching GetRowType below.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OdliczeniaRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(OdliczeniaRow);
			}

			private void InitClass()
			{
				// leki1 to leki12 take positions 0 to 11, inne1 to inne4 positions 12 to 15, and
				// FieldName position 16.
				DataColumn columnleki1 = new DataColumn("leki1", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki1);
				DataColumn columnleki2 = new DataColumn("leki2", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki2);
				DataColumn columnleki3 = new DataColumn("leki3", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki3);
				DataColumn columnleki4 = new DataColumn("leki4", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki4);
				DataColumn columnleki5 = new DataColumn("leki5", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki5);
				DataColumn columnleki6 = new DataColumn("leki6", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki6);
				DataColumn columnleki7 = new DataColumn("leki7", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki7);
				DataColumn columnleki8 = new DataColumn("leki8", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki8);
				DataColumn columnleki9 = new DataColumn("leki9", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki9);
				DataColumn columnleki10 = new DataColumn("leki10", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki10);
				DataColumn columnleki11 = new DataColumn("leki11", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki11);
				DataColumn columnleki12 = new DataColumn("leki12", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnleki12);
				DataColumn columninne1 = new DataColumn("inne1", typeof(decimal), null, MappingType.Element);
				Columns.Add(columninne1);
				DataColumn columninne2 = new DataColumn("inne2", typeof(decimal), null, MappingType.Element);
				Columns.Add(columninne2);
				DataColumn columninne3 = new DataColumn("inne3", typeof(decimal), null, MappingType.Element);
				Columns.Add(columninne3);
				DataColumn columninne4 = new DataColumn("inne4", typeof(decimal), null, MappingType.Element);
				Columns.Add(columninne4);
				// FieldName comes last, so an object[] for Rows.Add puts the field name at index
				// 16.
				DataColumn columnFieldName = new DataColumn("FieldName", typeof(string), null, MappingType.Element);
				Columns.Add(columnFieldName);
			}
		}

		/// <summary>
		/// Wiersz tabeli Odliczenia.
		/// </summary>
		public class OdliczeniaRow : DataRow
		{
			internal OdliczeniaRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Each of the sixteen amount getters throws StrongTypingException while its column is
			/// DBNull, so totalling a row means testing IsNull for each column or setting all of
			/// them first.
			/// </summary>
			public decimal leki1
			{
				get
				{
					try
					{
						return (decimal)this["leki1"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki1' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki1"] = value; }
			}

			public decimal leki2
			{
				get
				{
					try
					{
						return (decimal)this["leki2"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki2' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki2"] = value; }
			}

			public decimal leki3
			{
				get
				{
					try
					{
						return (decimal)this["leki3"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki3' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki3"] = value; }
			}

			public decimal leki4
			{
				get
				{
					try
					{
						return (decimal)this["leki4"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki4' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki4"] = value; }
			}

			public decimal leki5
			{
				get
				{
					try
					{
						return (decimal)this["leki5"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki5' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki5"] = value; }
			}

			/// <summary>
			/// leki6 sits at column index 5; the number in each name is one higher than its
			/// ordinal.
			/// </summary>
			public decimal leki6
			{
				get
				{
					try
					{
						return (decimal)this["leki6"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki6' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki6"] = value; }
			}

			public decimal leki7
			{
				get
				{
					try
					{
						return (decimal)this["leki7"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki7' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki7"] = value; }
			}

			public decimal leki8
			{
				get
				{
					try
					{
						return (decimal)this["leki8"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki8' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki8"] = value; }
			}

			public decimal leki9
			{
				get
				{
					try
					{
						return (decimal)this["leki9"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki9' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki9"] = value; }
			}

			public decimal leki10
			{
				get
				{
					try
					{
						return (decimal)this["leki10"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki10' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki10"] = value; }
			}

			public decimal leki11
			{
				get
				{
					try
					{
						return (decimal)this["leki11"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki11' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki11"] = value; }
			}

			/// <summary>
			/// leki12 is the last monthly column, at index 11.
			/// </summary>
			public decimal leki12
			{
				get
				{
					try
					{
						return (decimal)this["leki12"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'leki12' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["leki12"] = value; }
			}

			/// <summary>
			/// inne1 follows the twelve monthly columns, at index 12.
			/// </summary>
			public decimal inne1
			{
				get
				{
					try
					{
						return (decimal)this["inne1"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'inne1' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["inne1"] = value; }
			}

			public decimal inne2
			{
				get
				{
					try
					{
						return (decimal)this["inne2"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'inne2' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["inne2"] = value; }
			}

			public decimal inne3
			{
				get
				{
					try
					{
						return (decimal)this["inne3"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'inne3' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["inne3"] = value; }
			}

			/// <summary>
			/// inne4 is the last amount column, at index 15.
			/// </summary>
			public decimal inne4
			{
				get
				{
					try
					{
						return (decimal)this["inne4"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'inne4' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["inne4"] = value; }
			}

			/// <summary>
			/// Same FieldName accessor as in KosztyRow, reading the column at index 16.
			/// </summary>
			public string FieldName
			{
				get
				{
					try
					{
						return (string)this["FieldName"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'FieldName' tabeli 'Odliczenia' nie ma wartości (DBNull).", e);
					}
				}
				set { this["FieldName"] = value; }
			}
		}
		#endregion
	}
}
