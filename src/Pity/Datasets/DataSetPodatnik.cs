/*
 * Typed ADO.NET data set with four tables: personal data rows, saved-set rows keyed by an
 * auto-numbered Id, per-form detail rows pointing at that Id, and registered addresses keyed by
 * PESEL. The constructor builds all tables and then the single relation between Zeznanie.Id and
 * ZeznanieDetail.ZeznanieId, which can only be created once both tables are in the set. That
 * relation brings foreign-key rules, so a Zeznanie row has to be in its table before any detail
 * row names its Id. Typed row properties turn a DBNull cast failure into a StrongTypingException,
 * and IsXNull methods let callers test first.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Pity.Datasets
{
	/// <summary>
	/// Rejestr podatników i zapisanych zestawów (plik Podatnicy.xml w folderze danych).
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	public class DataSetPodatnik : DataSet
	{
		/// <summary>
		/// All four are set once in InitClass; the table properties only hand them out.
		/// </summary>
		private PodatnikDataTable m_tablePodatnik;
		private ZeznanieDataTable m_tableZeznanie;
		private ZeznanieDetailDataTable m_tableZeznanieDetail;
		private AdresZameldowaniaDataTable m_tableAdresZameldowania;

		/// <summary>
		/// BeginInit and EndInit bracket construction so the tables and the relation are set up as
		/// a single initialization.
		/// </summary>
		public DataSetPodatnik()
		{
			BeginInit();
			InitClass();
			EndInit();
		}

		#region Tabele
		/// <summary>
		/// Hidden from the property grid, with the designer told to serialize the table's contents;
		/// the other three table properties repeat this.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PodatnikDataTable Podatnik
		{
			get { return m_tablePodatnik; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ZeznanieDataTable Zeznanie
		{
			get { return m_tableZeznanie; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ZeznanieDetailDataTable ZeznanieDetail
		{
			get { return m_tableZeznanieDetail; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AdresZameldowaniaDataTable AdresZameldowania
		{
			get { return m_tableAdresZameldowania; }
		}
		#endregion

		/// <summary>
		/// The set and table names double as the XML root and row element names, so they must stay
		/// stable for files written earlier to load back into these tables.
		/// </summary>
		private void InitClass()
		{
			DataSetName = "DataSetPodatnik";
			m_tablePodatnik = new PodatnikDataTable();
			Tables.Add(m_tablePodatnik);
			m_tableZeznanie = new ZeznanieDataTable();
			Tables.Add(m_tableZeznanie);
			m_tableZeznanieDetail = new ZeznanieDetailDataTable();
			Tables.Add(m_tableZeznanieDetail);
			m_tableAdresZameldowania = new AdresZameldowaniaDataTable();
			Tables.Add(m_tableAdresZameldowania);
			// Created with constraints, so Zeznanie gets a unique key on Id and ZeznanieDetail a
			// foreign key on ZeznanieId whose default rules cascade: deleting a Zeznanie row
			// deletes its detail rows and changing its Id updates theirs. The relation is not
			// nested, so detail rows are written as separate elements, not inside their Zeznanie
			// element.
			Relations.Add(new DataRelation("Zeznanie_ZeznanieDetail", m_tableZeznanie.Columns["Id"], m_tableZeznanieDetail.Columns["ZeznanieId"]));
		}

		#region Tabele i wiersze
		/// <summary>
		/// Dane podatników. Kolejność kolumn jest stała: Documents wstawia wiersze przez
		/// LoadDataRow (Name to nazwisko, Surname imię).
		/// </summary>
		public class PodatnikDataTable : DataTable
		{
			/// <summary>
			/// Named before the columns are added; the name is the XML element for each person row.
			/// </summary>
			public PodatnikDataTable()
			{
				TableName = "Podatnik";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Every row the table makes, including those from LoadDataRow, is a PodatnikRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PodatnikRow(builder);
			}

			/// <summary>
			/// Must name the same class that NewRowFromBuilder creates.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(PodatnikRow);
			}

			/// <summary>
			/// No primary key is set, so LoadDataRow cannot match an existing row and always
			/// appends a new one, and two rows with the same Pesel can coexist.
			/// </summary>
			private void InitClass()
			{
				// Positions follow the Add order: Name 0, Surname 1, BirdthDate 2, Nip 3, Pesel 4,
				// the address from Country 5 to Poczta 14, the further personal fields 15 to 22
				// and SexIsMen 23, giving 24 values per row.
				DataColumn columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				Columns.Add(columnName);
				DataColumn columnSurname = new DataColumn("Surname", typeof(string), null, MappingType.Element);
				Columns.Add(columnSurname);
				// BirdthDate is kept as text; the table neither parses nor checks it as a date.
				DataColumn columnBirdthDate = new DataColumn("BirdthDate", typeof(string), null, MappingType.Element);
				Columns.Add(columnBirdthDate);
				DataColumn columnNip = new DataColumn("Nip", typeof(string), null, MappingType.Element);
				Columns.Add(columnNip);
				DataColumn columnPesel = new DataColumn("Pesel", typeof(string), null, MappingType.Element);
				Columns.Add(columnPesel);
				DataColumn columnCountry = new DataColumn("Country", typeof(string), null, MappingType.Element);
				Columns.Add(columnCountry);
				DataColumn columnWojewodztwo = new DataColumn("Wojewodztwo", typeof(string), null, MappingType.Element);
				Columns.Add(columnWojewodztwo);
				DataColumn columnPowiat = new DataColumn("Powiat", typeof(string), null, MappingType.Element);
				Columns.Add(columnPowiat);
				DataColumn columnGmina = new DataColumn("Gmina", typeof(string), null, MappingType.Element);
				Columns.Add(columnGmina);
				DataColumn columnStreet = new DataColumn("Street", typeof(string), null, MappingType.Element);
				Columns.Add(columnStreet);
				DataColumn columnNrDomu = new DataColumn("NrDomu", typeof(string), null, MappingType.Element);
				Columns.Add(columnNrDomu);
				DataColumn columnNrLokalu = new DataColumn("NrLokalu", typeof(string), null, MappingType.Element);
				Columns.Add(columnNrLokalu);
				DataColumn columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
				Columns.Add(columnCity);
				DataColumn columnPostCode = new DataColumn("PostCode", typeof(string), null, MappingType.Element);
				Columns.Add(columnPostCode);
				DataColumn columnPoczta = new DataColumn("Poczta", typeof(string), null, MappingType.Element);
				Columns.Add(columnPoczta);
				DataColumn columnImieMatki = new DataColumn("ImieMatki", typeof(string), null, MappingType.Element);
				Columns.Add(columnImieMatki);
				DataColumn columnDrugieImie = new DataColumn("DrugieImie", typeof(string), null, MappingType.Element);
				Columns.Add(columnDrugieImie);
				DataColumn columnImieOjca = new DataColumn("ImieOjca", typeof(string), null, MappingType.Element);
				Columns.Add(columnImieOjca);
				DataColumn columnMiejsceUrodzenia = new DataColumn("MiejsceUrodzenia", typeof(string), null, MappingType.Element);
				Columns.Add(columnMiejsceUrodzenia);
				DataColumn columnNumerDokumentu = new DataColumn("NumerDokumentu", typeof(string), null, MappingType.Element);
				Columns.Add(columnNumerDokumentu);
				DataColumn columnRodzajDokumentu = new DataColumn("RodzajDokumentu", typeof(string), null, MappingType.Element);
				Columns.Add(columnRodzajDokumentu);
				DataColumn columnObywatelstwo = new DataColumn("Obywatelstwo", typeof(string), null, MappingType.Element);
				Columns.Add(columnObywatelstwo);
				DataColumn columnNazwiskoRodowe = new DataColumn("NazwiskoRodowe", typeof(string), null, MappingType.Element);
				Columns.Add(columnNazwiskoRodowe);
				// SexIsMen is the only non-string column; with no default it stays DBNull until
				// set, and its getter throws until then.
				DataColumn columnSexIsMen = new DataColumn("SexIsMen", typeof(bool), null, MappingType.Element);
				Columns.Add(columnSexIsMen);
			}
		}

		/// <summary>
		/// Wiersz tabeli Podatnik.
		/// </summary>
		public class PodatnikRow : DataRow
		{
			/// <summary>
			/// Internal, so rows are made by PodatnikDataTable rather than by code outside this
			/// assembly.
			/// </summary>
			internal PodatnikRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// This and every string getter below throw StrongTypingException on DBNull, so pair
			/// each read with its IsXNull check, e.g. IsNameNull before Name.
			/// </summary>
			public string Name
			{
				get
				{
					try
					{
						return (string)this["Name"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Name' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Name"] = value; }
			}

			/// <summary>
			/// Surname sits at index 1, right after Name, in the value array for LoadDataRow.
			/// </summary>
			public string Surname
			{
				get
				{
					try
					{
						return (string)this["Surname"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Surname' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Surname"] = value; }
			}

			/// <summary>
			/// Returns the stored text unchanged; any date formatting is up to the caller.
			/// </summary>
			public string BirdthDate
			{
				get
				{
					try
					{
						return (string)this["BirdthDate"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'BirdthDate' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["BirdthDate"] = value; }
			}

			/// <summary>
			/// Nip and Pesel are plain strings here; the data set does not validate their digits.
			/// </summary>
			public string Nip
			{
				get
				{
					try
					{
						return (string)this["Nip"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Nip' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Nip"] = value; }
			}

			/// <summary>
			/// Pesel is also the key of AdresZameldowania, so FindByPesel there fetches this
			/// person's registered address when the two strings match.
			/// </summary>
			public string Pesel
			{
				get
				{
					try
					{
						return (string)this["Pesel"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Pesel' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Pesel"] = value; }
			}

			/// <summary>
			/// Country to Poczta form the same address block that AdresZameldowania stores, under
			/// the same column names.
			/// </summary>
			public string Country
			{
				get
				{
					try
					{
						return (string)this["Country"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Country' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Country"] = value; }
			}

			/// <summary>
			/// Wojewodztwo, Powiat and Gmina are free text; no list of allowed values is enforced.
			/// </summary>
			public string Wojewodztwo
			{
				get
				{
					try
					{
						return (string)this["Wojewodztwo"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Wojewodztwo' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Wojewodztwo"] = value; }
			}

			public string Powiat
			{
				get
				{
					try
					{
						return (string)this["Powiat"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Powiat' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Powiat"] = value; }
			}

			public string Gmina
			{
				get
				{
					try
					{
						return (string)this["Gmina"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Gmina' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Gmina"] = value; }
			}

			public string Street
			{
				get
				{
					try
					{
						return (string)this["Street"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Street' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Street"] = value; }
			}

			/// <summary>
			/// House and flat numbers are strings, so values containing letters fit.
			/// </summary>
			public string NrDomu
			{
				get
				{
					try
					{
						return (string)this["NrDomu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NrDomu' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NrDomu"] = value; }
			}

			public string NrLokalu
			{
				get
				{
					try
					{
						return (string)this["NrLokalu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NrLokalu' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NrLokalu"] = value; }
			}

			public string City
			{
				get
				{
					try
					{
						return (string)this["City"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'City' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["City"] = value; }
			}

			/// <summary>
			/// PostCode is text, so leading zeros survive.
			/// </summary>
			public string PostCode
			{
				get
				{
					try
					{
						return (string)this["PostCode"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'PostCode' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["PostCode"] = value; }
			}

			public string Poczta
			{
				get
				{
					try
					{
						return (string)this["Poczta"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Poczta' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Poczta"] = value; }
			}

			/// <summary>
			/// ImieMatki through NazwiskoRodowe, indexes 15 to 22, are optional text columns that
			/// behave like the rest.
			/// </summary>
			public string ImieMatki
			{
				get
				{
					try
					{
						return (string)this["ImieMatki"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'ImieMatki' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["ImieMatki"] = value; }
			}

			public string DrugieImie
			{
				get
				{
					try
					{
						return (string)this["DrugieImie"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'DrugieImie' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["DrugieImie"] = value; }
			}

			public string ImieOjca
			{
				get
				{
					try
					{
						return (string)this["ImieOjca"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'ImieOjca' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["ImieOjca"] = value; }
			}

			public string MiejsceUrodzenia
			{
				get
				{
					try
					{
						return (string)this["MiejsceUrodzenia"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'MiejsceUrodzenia' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["MiejsceUrodzenia"] = value; }
			}

			/// <summary>
			/// NumerDokumentu and RodzajDokumentu are separate columns; nothing here checks that
			/// they are filled together.
			/// </summary>
			public string NumerDokumentu
			{
				get
				{
					try
					{
						return (string)this["NumerDokumentu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NumerDokumentu' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NumerDokumentu"] = value; }
			}

			public string RodzajDokumentu
			{
				get
				{
					try
					{
						return (string)this["RodzajDokumentu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'RodzajDokumentu' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["RodzajDokumentu"] = value; }
			}

			/// <summary>
			/// Obywatelstwo is stored as entered; the data set does not tie it to Country.
			/// </summary>
			public string Obywatelstwo
			{
				get
				{
					try
					{
						return (string)this["Obywatelstwo"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Obywatelstwo' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Obywatelstwo"] = value; }
			}

			public string NazwiskoRodowe
			{
				get
				{
					try
					{
						return (string)this["NazwiskoRodowe"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NazwiskoRodowe' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NazwiskoRodowe"] = value; }
			}

			/// <summary>
			/// Unboxing DBNull as bool throws, so an unset flag fails here instead of reading
			/// false; test IsSexIsMenNull first.
			/// </summary>
			public bool SexIsMen
			{
				get
				{
					try
					{
						return (bool)this["SexIsMen"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'SexIsMen' tabeli 'Podatnik' nie ma wartości (DBNull).", e);
					}
				}
				set { this["SexIsMen"] = value; }
			}

			/// <summary>
			/// The IsXNull checks wrap DataRow.IsNull by column name and never throw for an unset
			/// column; they return true only while the value is DBNull.
			/// </summary>
			public bool IsNameNull()
			{
				return IsNull("Name");
			}

			public bool IsSurnameNull()
			{
				return IsNull("Surname");
			}

			public bool IsBirdthDateNull()
			{
				return IsNull("BirdthDate");
			}

			public bool IsNipNull()
			{
				return IsNull("Nip");
			}

			/// <summary>
			/// Address checks follow the column order, from Country to Poczta.
			/// </summary>
			public bool IsCountryNull()
			{
				return IsNull("Country");
			}

			public bool IsWojewodztwoNull()
			{
				return IsNull("Wojewodztwo");
			}

			public bool IsPowiatNull()
			{
				return IsNull("Powiat");
			}

			public bool IsGminaNull()
			{
				return IsNull("Gmina");
			}

			public bool IsStreetNull()
			{
				return IsNull("Street");
			}

			public bool IsNrDomuNull()
			{
				return IsNull("NrDomu");
			}

			public bool IsNrLokaluNull()
			{
				return IsNull("NrLokalu");
			}

			public bool IsCityNull()
			{
				return IsNull("City");
			}

			public bool IsPostCodeNull()
			{
				return IsNull("PostCode");
			}

			public bool IsPocztaNull()
			{
				return IsNull("Poczta");
			}

			public bool IsImieMatkiNull()
			{
				return IsNull("ImieMatki");
			}

			public bool IsDrugieImieNull()
			{
				return IsNull("DrugieImie");
			}

			public bool IsImieOjcaNull()
			{
				return IsNull("ImieOjca");
			}

			public bool IsMiejsceUrodzeniaNull()
			{
				return IsNull("MiejsceUrodzenia");
			}

			public bool IsNumerDokumentuNull()
			{
				return IsNull("NumerDokumentu");
			}

			public bool IsRodzajDokumentuNull()
			{
				return IsNull("RodzajDokumentu");
			}

			public bool IsObywatelstwoNull()
			{
				return IsNull("Obywatelstwo");
			}

			public bool IsNazwiskoRodoweNull()
			{
				return IsNull("NazwiskoRodowe");
			}

			/// <summary>
			/// Call before SexIsMen; true means the flag was never set.
			/// </summary>
			public bool IsSexIsMenNull()
			{
				return IsNull("SexIsMen");
			}
		}

		/// <summary>
		/// Zapisane zestawy: PESEL/NIP osoby, plik, tytuł, rok i znacznik korekty. Jeden plik może
		/// mieć dwa wiersze (podatnik i małżonek).
		/// </summary>
		public class ZeznanieDataTable : DataTable
		{
			/// <summary>
			/// Named Zeznanie, the element name for each saved-set row in XML.
			/// </summary>
			public ZeznanieDataTable()
			{
				TableName = "Zeznanie";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// The new row already holds its auto-numbered Id but stays detached until
			/// AddZeznanieRow, and its other columns are DBNull.
			/// </summary>
			public ZeznanieRow NewZeznanieRow()
			{
				return (ZeznanieRow)NewRow();
			}

			/// <summary>
			/// Rows.Add checks the unique Id and throws if the row is already in a table; add the
			/// Zeznanie row before adding detail rows that point at it.
			/// </summary>
			public void AddZeznanieRow(ZeznanieRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// Every Zeznanie row is a ZeznanieRow, so the cast in NewZeznanieRow holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ZeznanieRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ZeznanieRow);
			}

			private void InitClass()
			{
				// Id numbers new rows from the default seed 0 with step 1, e.g. 0, 1, 2; it is
				// required, unique and the parent key of the relation.
				DataColumn columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
				columnId.AutoIncrement = true;
				columnId.AllowDBNull = false;
				columnId.Unique = true;
				Columns.Add(columnId);
				DataColumn columnPesel = new DataColumn("Pesel", typeof(string), null, MappingType.Element);
				Columns.Add(columnPesel);
				DataColumn columnNip = new DataColumn("Nip", typeof(string), null, MappingType.Element);
				Columns.Add(columnNip);
				DataColumn columnPath = new DataColumn("Path", typeof(string), null, MappingType.Element);
				Columns.Add(columnPath);
				DataColumn columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				Columns.Add(columnName);
				// Year is stored as text, not a number.
				DataColumn columnYear = new DataColumn("Year", typeof(string), null, MappingType.Element);
				Columns.Add(columnYear);
				// Korekta has no default, so it is DBNull until set and its getter throws until
				// then.
				DataColumn columnKorekta = new DataColumn("Korekta", typeof(bool), null, MappingType.Element);
				Columns.Add(columnKorekta);
			}
		}

		/// <summary>
		/// Wiersz tabeli Zeznanie.
		/// </summary>
		public class ZeznanieRow : DataRow
		{
			internal ZeznanieRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Id has no typed accessor here; read it with row["Id"]. The getters throw
			/// StrongTypingException on DBNull and this row has no IsXNull checks, so use
			/// IsNull("Pesel") and the like first.
			/// </summary>
			public string Pesel
			{
				get
				{
					try
					{
						return (string)this["Pesel"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Pesel' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Pesel"] = value; }
			}

			/// <summary>
			/// Nip is a column of its own beside Pesel; either may be DBNull when only the other
			/// was set.
			/// </summary>
			public string Nip
			{
				get
				{
					try
					{
						return (string)this["Nip"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Nip' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Nip"] = value; }
			}

			/// <summary>
			/// Path is the stored file location as text; the data set does not check that the file
			/// exists.
			/// </summary>
			public string Path
			{
				get
				{
					try
					{
						return (string)this["Path"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Path' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Path"] = value; }
			}

			/// <summary>
			/// Name here belongs to the saved set, not to Podatnik; the two tables share column
			/// names but no relation.
			/// </summary>
			public string Name
			{
				get
				{
					try
					{
						return (string)this["Name"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Name' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Name"] = value; }
			}

			/// <summary>
			/// Year is returned as stored text, so comparing years here means comparing strings.
			/// </summary>
			public string Year
			{
				get
				{
					try
					{
						return (string)this["Year"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Year' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Year"] = value; }
			}

			/// <summary>
			/// Korekta reads as a bool only after it was set; a fresh row throws here.
			/// </summary>
			public bool Korekta
			{
				get
				{
					try
					{
						return (bool)this["Korekta"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Korekta' tabeli 'Zeznanie' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Korekta"] = value; }
			}
		}

		/// <summary>
		/// Formularze zestawu, po jednym wierszu na dokument, powiązane z wierszem Zeznanie.
		/// </summary>
		public class ZeznanieDetailDataTable : DataTable
		{
			/// <summary>
			/// Named ZeznanieDetail; each row carries only ZeznanieId and PitName.
			/// </summary>
			public ZeznanieDetailDataTable()
			{
				TableName = "ZeznanieDetail";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Detached with DBNull in both columns; set ZeznanieRow before AddZeznanieDetailRow to
			/// fill ZeznanieId.
			/// </summary>
			public ZeznanieDetailRow NewZeznanieDetailRow()
			{
				return (ZeznanieDetailRow)NewRow();
			}

			/// <summary>
			/// The foreign-key constraint is checked here: a ZeznanieId that matches no Zeznanie Id
			/// throws, while a DBNull ZeznanieId is allowed.
			/// </summary>
			public void AddZeznanieDetailRow(ZeznanieDetailRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ZeznanieDetailRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ZeznanieDetailRow);
			}

			private void InitClass()
			{
				// ZeznanieId is the child side of Zeznanie_ZeznanieDetail; it has no typed
				// accessor and is filled through the ZeznanieRow property.
				DataColumn columnZeznanieId = new DataColumn("ZeznanieId", typeof(int), null, MappingType.Element);
				Columns.Add(columnZeznanieId);
				// PitName names the form; nothing makes it unique within one Zeznanie.
				DataColumn columnPitName = new DataColumn("PitName", typeof(string), null, MappingType.Element);
				Columns.Add(columnPitName);
			}
		}

		/// <summary>
		/// Wiersz tabeli ZeznanieDetail.
		/// </summary>
		public class ZeznanieDetailRow : DataRow
		{
			internal ZeznanieDetailRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Throws StrongTypingException while PitName is DBNull.
			/// </summary>
			public string PitName
			{
				get
				{
					try
					{
						return (string)this["PitName"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'PitName' tabeli 'ZeznanieDetail' nie ma wartości (DBNull).", e);
					}
				}
				set { this["PitName"] = value; }
			}

			/// <summary>
			/// Goes through the named relation: the getter returns the Zeznanie row whose Id equals
			/// ZeznanieId, or null when there is none, and the setter copies the parent's Id into
			/// ZeznanieId, so setting a parent with Id 3 makes ZeznanieId 3.
			/// </summary>
			public ZeznanieRow ZeznanieRow
			{
				get { return (ZeznanieRow)GetParentRow(Table.ParentRelations["Zeznanie_ZeznanieDetail"]); }
				set { SetParentRow(value, Table.ParentRelations["Zeznanie_ZeznanieDetail"]); }
			}
		}

		/// <summary>
		/// Adres zameldowania podatnika, kluczem jest PESEL.
		/// </summary>
		public class AdresZameldowaniaDataTable : DataTable
		{
			/// <summary>
			/// Named AdresZameldowania, the element name for each address row.
			/// </summary>
			public AdresZameldowaniaDataTable()
			{
				TableName = "AdresZameldowania";
				BeginInit();
				InitClass();
				EndInit();
			}

			/// <summary>
			/// Searches the primary key and returns null, not an exception, when no row has that
			/// PESEL.
			/// </summary>
			public AdresZameldowaniaRow FindByPesel(string pesel)
			{
				return (AdresZameldowaniaRow)Rows.Find(new object[] { pesel });
			}

			/// <summary>
			/// Makes each address row an AdresZameldowaniaRow so the cast in FindByPesel holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AdresZameldowaniaRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(AdresZameldowaniaRow);
			}

			private void InitClass()
			{
				// Pesel may not be DBNull, because it is the key.
				DataColumn columnPesel = new DataColumn("Pesel", typeof(string), null, MappingType.Element);
				columnPesel.AllowDBNull = false;
				Columns.Add(columnPesel);
				DataColumn columnCountry = new DataColumn("Country", typeof(string), null, MappingType.Element);
				Columns.Add(columnCountry);
				DataColumn columnWojewodztwo = new DataColumn("Wojewodztwo", typeof(string), null, MappingType.Element);
				Columns.Add(columnWojewodztwo);
				DataColumn columnPowiat = new DataColumn("Powiat", typeof(string), null, MappingType.Element);
				Columns.Add(columnPowiat);
				DataColumn columnGmina = new DataColumn("Gmina", typeof(string), null, MappingType.Element);
				Columns.Add(columnGmina);
				DataColumn columnStreet = new DataColumn("Street", typeof(string), null, MappingType.Element);
				Columns.Add(columnStreet);
				DataColumn columnNrDomu = new DataColumn("NrDomu", typeof(string), null, MappingType.Element);
				Columns.Add(columnNrDomu);
				DataColumn columnNrLokalu = new DataColumn("NrLokalu", typeof(string), null, MappingType.Element);
				Columns.Add(columnNrLokalu);
				DataColumn columnCity = new DataColumn("City", typeof(string), null, MappingType.Element);
				Columns.Add(columnCity);
				DataColumn columnPostCode = new DataColumn("PostCode", typeof(string), null, MappingType.Element);
				Columns.Add(columnPostCode);
				DataColumn columnPoczta = new DataColumn("Poczta", typeof(string), null, MappingType.Element);
				Columns.Add(columnPoczta);
				// Setting the primary key also makes Pesel unique, so adding a second row with the
				// same PESEL throws ConstraintException; it is also what lets Rows.Find work.
				PrimaryKey = new DataColumn[] { columnPesel };
			}
		}

		/// <summary>
		/// Wiersz tabeli AdresZameldowania.
		/// </summary>
		public class AdresZameldowaniaRow : DataRow
		{
			internal AdresZameldowaniaRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// Pesel has no typed accessor here; read it with row["Pesel"]. The address getters
			/// throw StrongTypingException on DBNull, so test the matching IsXNull method first.
			/// </summary>
			public string Country
			{
				get
				{
					try
					{
						return (string)this["Country"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Country' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Country"] = value; }
			}

			public string Wojewodztwo
			{
				get
				{
					try
					{
						return (string)this["Wojewodztwo"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Wojewodztwo' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Wojewodztwo"] = value; }
			}

			public string Powiat
			{
				get
				{
					try
					{
						return (string)this["Powiat"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Powiat' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Powiat"] = value; }
			}

			public string Gmina
			{
				get
				{
					try
					{
						return (string)this["Gmina"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Gmina' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Gmina"] = value; }
			}

			/// <summary>
			/// Street and the columns after it mirror the same-named columns of Podatnik.
			/// </summary>
			public string Street
			{
				get
				{
					try
					{
						return (string)this["Street"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Street' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Street"] = value; }
			}

			public string NrDomu
			{
				get
				{
					try
					{
						return (string)this["NrDomu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NrDomu' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NrDomu"] = value; }
			}

			public string NrLokalu
			{
				get
				{
					try
					{
						return (string)this["NrLokalu"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'NrLokalu' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["NrLokalu"] = value; }
			}

			public string City
			{
				get
				{
					try
					{
						return (string)this["City"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'City' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["City"] = value; }
			}

			/// <summary>
			/// Returned exactly as stored; no postal format is imposed.
			/// </summary>
			public string PostCode
			{
				get
				{
					try
					{
						return (string)this["PostCode"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'PostCode' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["PostCode"] = value; }
			}

			public string Poczta
			{
				get
				{
					try
					{
						return (string)this["Poczta"];
					}
					catch (InvalidCastException e)
					{
						throw new StrongTypingException("Kolumna 'Poczta' tabeli 'AdresZameldowania' nie ma wartości (DBNull).", e);
					}
				}
				set { this["Poczta"] = value; }
			}

			/// <summary>
			/// Each check returns true while that address column is DBNull and never throws for an
			/// unset column.
			/// </summary>
			public bool IsCountryNull()
			{
				return IsNull("Country");
			}

			public bool IsWojewodztwoNull()
			{
				return IsNull("Wojewodztwo");
			}

			public bool IsPowiatNull()
			{
				return IsNull("Powiat");
			}

			public bool IsGminaNull()
			{
				return IsNull("Gmina");
			}

			public bool IsStreetNull()
			{
				return IsNull("Street");
			}

			public bool IsNrDomuNull()
			{
				return IsNull("NrDomu");
			}

			public bool IsNrLokaluNull()
			{
				return IsNull("NrLokalu");
			}

			public bool IsCityNull()
			{
				return IsNull("City");
			}

			public bool IsPostCodeNull()
			{
				return IsNull("PostCode");
			}

			/// <summary>
			/// Last check, for Poczta, the final address column.
			/// </summary>
			public bool IsPocztaNull()
			{
				return IsNull("Poczta");
			}
		}
		#endregion
	}
}
