/*
 * Keeps a typed, in-memory table of sent declarations keyed by reference id, with strongly typed
 * row accessors over a plain DataSet. The DataSet owns one DeklaracjeDataTable, created in its
 * constructor. Rows are made with NewDeklaracjeRow, filled through the typed properties, added
 * with AddDeklaracjeRow and later looked up with FindByRefId. The table overrides the DataTable
 * factory hooks, so every row it creates, including rows in copies, is a DeklaracjeRow whose
 * getters reject null columns.
 */
using System;
using System.Data;

namespace Pity.eDek
{
    /// <summary>
    /// Historia wysłanych e-deklaracji (plik eDeklaracje.xml): jeden wiersz na numer referencyjny,
    /// ze statusem odpowiedzi bramki i ścieżkami zapisanej deklaracji oraz UPO.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DataSetEdek : DataSet
    {
        /// <summary>
        /// Created once in the constructor and exposed by Deklaracje; it is the only table in
        /// Tables.
        /// </summary>
        private DeklaracjeDataTable m_tableDeklaracje;

        public DataSetEdek()
        {
            DataSetName = "DataSetEdek";
            m_tableDeklaracje = new DeklaracjeDataTable();
            Tables.Add(m_tableDeklaracje);
        }

        public DeklaracjeDataTable Deklaracje
        {
            get { return m_tableDeklaracje; }
        }

        #region Deklaracje
        [Serializable]
        public class DeklaracjeDataTable : DataTable
        {
            internal DataColumn columnRefId;
            internal DataColumn columnDocTitle;
            internal DataColumn columnResultDesc;
            internal DataColumn columnResultCode;
            internal DataColumn columnUpoDate;
            internal DataColumn columnEdecPath;
            internal DataColumn columnUpoPath;

            public DeklaracjeDataTable()
            {
                TableName = "Deklaracje";
                columnRefId = Columns.Add("RefId", typeof(string));
                columnDocTitle = Columns.Add("DocTitle", typeof(string));
                columnResultDesc = Columns.Add("ResultDesc", typeof(string));
                columnResultCode = Columns.Add("ResultCode", typeof(int));
                columnUpoDate = Columns.Add("UpoDate", typeof(DateTime));
                columnEdecPath = Columns.Add("EdecPath", typeof(string));
                columnUpoPath = Columns.Add("UpoPath", typeof(string));
                // RefId is the primary key and may not be null: adding a row whose RefId is
                // already present throws ConstraintException, and adding one with no RefId throws
                // NoNullAllowedException.
                columnRefId.AllowDBNull = false;
                columnRefId.Unique = true;
                PrimaryKey = new DataColumn[] { columnRefId };
            }

            public DeklaracjeRow FindByRefId(string refId)
            {
                // Searches the primary key index and returns null when no row has this RefId.
                return (DeklaracjeRow)Rows.Find(new object[] { refId });
            }

            public DeklaracjeRow NewDeklaracjeRow()
            {
                // Returns a detached row, which is not in the table until AddDeklaracjeRow is
                // called.
                return (DeklaracjeRow)NewRow();
            }

            public void AddDeklaracjeRow(DeklaracjeRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy call this, so copies stay typed instead of becoming plain DataTables.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DeklaracjeDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, which is why the cast in NewDeklaracjeRow always succeeds.
                return new DeklaracjeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DeklaracjeRow);
            }
        }

        public class DeklaracjeRow : DataRow
        {
            private DeklaracjeDataTable m_table;

            internal DeklaracjeRow(DataRowBuilder rb)
                : base(rb)
            {
                // Table is cast once here so the accessors can use the column fields directly.
                m_table = (DeklaracjeDataTable)Table;
            }

            public string RefId
            {
                get { return (string)this[m_table.columnRefId]; }
                set { this[m_table.columnRefId] = value; }
            }

            public string DocTitle
            {
                get { return (string)GetValue(m_table.columnDocTitle); }
                set { this[m_table.columnDocTitle] = value; }
            }

            public string ResultDesc
            {
                get { return (string)GetValue(m_table.columnResultDesc); }
                set { this[m_table.columnResultDesc] = value; }
            }

            public int ResultCode
            {
                get { return (int)GetValue(m_table.columnResultCode); }
                set { this[m_table.columnResultCode] = value; }
            }

            public DateTime UpoDate
            {
                get { return (DateTime)GetValue(m_table.columnUpoDate); }
                set { this[m_table.columnUpoDate] = value; }
            }

            public string EdecPath
            {
                get { return (string)GetValue(m_table.columnEdecPath); }
                set { this[m_table.columnEdecPath] = value; }
            }

            public string UpoPath
            {
                get { return (string)GetValue(m_table.columnUpoPath); }
                set { this[m_table.columnUpoPath] = value; }
            }

            public bool IsUpoPathNull()
            {
                return IsNull(m_table.columnUpoPath);
            }

            /// <summary>
            /// All getters except RefId use this. A DBNull cell throws StrongTypingException naming
            /// the column; for example, reading UpoPath before it is set fails with column
            /// 'UpoPath', so call IsUpoPathNull first.
            /// </summary>
            object GetValue(DataColumn column)
            {
                if (IsNull(column))
                    throw new StrongTypingException(String.Format("Wartość kolumny '{0}' w tabeli 'Deklaracje' jest pusta.", column.ColumnName));
                return this[column];
            }
        }
        #endregion
    }
}
