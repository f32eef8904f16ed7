/*
 * A calculator dialog where the user lists described amounts whose total becomes a document
 * field's value. ReadDataset splits a shared dataset into this field's rows (m_fieldName), shown
 * in the grid, and every other row, held in DataSetKalkulatorLocal. Cell edits and deletions
 * recompute the total in txtSuma. Save rebuilds the field's rows from the grid and, when no parent
 * name was given, writes the total into the document field. WriteDataset then puts both row sets
 * back into the shared dataset, so it should follow Save for the edits to be kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Pity.Dialogs
{
    public partial class KalkulatorDialog : CalcDialog
    {
        #region PROPERTIES

        /// <summary>
        /// Właściwość wynik
        /// </summary>
        public override decimal Wynik
        {
            get
            {
                // Reads the total from txtSuma, which UpdateSuma keeps current.
                return txtSuma.Value;
            }
        }
        #endregion
        #region PUBLIC METHODS

        public override void ReadDataset(Datasets.DataSetKalkulator ds)
        {
            // A fresh container on every read, so rows of other fields never collect across calls.
            DataSetKalkulatorLocal = new Datasets.DataSetKalkulator();

            // Rows whose FieldName equals m_fieldName go to the grid's dataset. All other rows are
            // kept aside unchanged for WriteDataset.
            var Rows = ds.Kalkulator.Select("FieldName = '" + this.m_fieldName + "'");
            var LocalRows = ds.Kalkulator.Select("FieldName <> '" + this.m_fieldName + "'");


            // Cleared before merging so that reading twice does not double the field's rows.
            this.dataSetKalkulator.Kalkulator.Clear();
            this.dataSetKalkulator.Merge(Rows);

            this.DataSetKalkulatorLocal.Clear();
            this.DataSetKalkulatorLocal.Merge(LocalRows);

            Init();
        }

        public override void WriteDataset(Datasets.DataSetKalkulator ds)
        {
            var Rows = this.dataSetKalkulator.Kalkulator.Select();
            var LocalRows = this.DataSetKalkulatorLocal.Kalkulator.Select();

            // The target is emptied first, so it ends with this field's rows as last saved plus
            // every other field's rows as they were read.
            ds.Kalkulator.Clear();
            ds.Merge(Rows);
            ds.Merge(LocalRows);
        }
        #endregion

        #region CTOR
        ///////////////////////////////////////////
            // Default Constructor
            ///////////////////////////////////////////
            // Description: Standard constructor
            // Arguments:   
            // Result:      New class with default attributes.
            ///////////////////////////////////////////
        public KalkulatorDialog() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty unless the second constructor is used. Save checks it to decide whether the
        /// document field is updated.
        /// </summary>
        private string parentname = string.Empty;

        public KalkulatorDialog(string ParentName) : base()
        {
            InitializeComponent();

            this.parentname = ParentName;
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// The grid is not bound to the dataset (Mono's bound grid misplaces the rows typed into its
        /// new-row line) and has no field name column (Mono's Tab loses the current cell at a hidden
        /// last column): it shows the dataset's rows, and Save copies the grid's rows back.
        /// </summary>
        private void Init()
        {
            // Only the opis and wartosc columns are copied, into grid columns 0 and 1.
            foreach (DataRow row in this.dataSetKalkulator.Kalkulator.Rows)
                this.dgvCalkulator.Rows.Add(row["opis"], row["wartosc"]);
            // The first total is summed from the dataset rows, since the grid has just been filled
            // from them.
            UpdateSuma(false);
        }

        private void dgvKalkulator_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Routes the cell editor's key presses through txt_KeyPress.
            e.Control.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In the amount column (index 1) only digits, the comma and backspace (char 8) get
            // through. For example, '.' is rejected, so the comma is the only decimal separator.
            // Other columns accept any key.
            if (this.dgvCalkulator.CurrentCell.ColumnIndex == 1)
            {
                if ("0123456789,".IndexOf(e.KeyChar) == -1 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        private void UpdateSuma(bool fromGrid)        
        {
            decimal suma = 0;
            decimal result;
            if (fromGrid)
            {
                foreach (DataGridViewRow row in dgvCalkulator.Rows)
                {
                    // Empty or unparsable cells are skipped, so rows of "12,50" and an empty cell
                    // total 12,50. Parsing uses the current culture.
                    if (row.Cells[1].Value != null && decimal.TryParse(row.Cells[1].Value.ToString(), out result))
                        suma += result;
                }
                this.txtSuma.Value = suma;
            }
            else
            {
                foreach (Datasets.DataSetKalkulator.KalkulatorRow row in this.dataSetKalkulator.Kalkulator.Rows)
                {
                    suma += row.wartosc;
                }
                this.txtSuma.Value = suma;
            }
        }

        private void dgvKalkulator_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The total is recomputed after every cell edit, in any column.
            UpdateSuma(true);
        }


        private void UpdatePit()
        {
            // The total is taken from txtSuma's text and parsed with the current culture.
            var str = this.txtSuma.Text;
            var result = Convert.ToDouble(str);


            // UpdateField runs before SetValue. The whole document is validated after the new
            // value is set.
            this.m_document.GetField(m_fieldName).UpdateField();

            this.m_document.GetField(m_fieldName).SetValue(result);
            this.m_document.Validate(null);
        }

        protected override void Save()
        {
            base.Save();

            // The pending cell edit is committed first. The rows take this dialog's field name,
            // which ReadDataset filters on; an empty amount is kept as 0.
            this.dgvCalkulator.EndEdit();
            // The field's rows are rebuilt from the grid, skipping its new-row line. Every rebuilt
            // row takes m_fieldName as its field name, and an empty amount is saved as 0.
            this.dataSetKalkulator.Kalkulator.Clear();
            foreach (DataGridViewRow row in this.dgvCalkulator.Rows)
                if (!row.IsNewRow)
                    this.dataSetKalkulator.Kalkulator.Rows.Add(row.Cells[0].Value, row.Cells[1].Value as decimal? ?? 0m, m_fieldName);

            // The document field is set only when the dialog was built without a parent name.
            if(string.IsNullOrEmpty(parentname))
                UpdatePit();
        }

        #endregion

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removing fails when there is no current row or when it is the new-row line. The
                // exception is swallowed and the total is still recomputed.
                this.dgvCalkulator.Rows.Remove(dgvCalkulator.CurrentRow);
            }
            catch
            {
            }
            UpdateSuma(true);
        }

        private void dgvCalkulator_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Any value the grid cannot convert, such as a non-numeric amount, shows this error
            // message.
            MessageBox.Show("Niepoprawny format wprowadzanych danych", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
