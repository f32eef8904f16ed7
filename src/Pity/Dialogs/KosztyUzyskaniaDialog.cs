/*
 * Runs a dialog that totals employment income costs for one document field. `ReadDataset` splits
 * the Koszty rows so that this field's rows feed the bound controls and the rest are kept aside,
 * and `WriteDataset` merges both sets back. The deductible amount is the first amount capped by a
 * value picked from a four-entry table by the two checkboxes. `DoSum` turns the amounts into the
 * total that `Wynik` returns. `Save` stores the row and, when no parent name was given, writes the
 * total into the document field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pity.Datasets;

namespace Pity.Dialogs
{
    public partial class KosztyUzyskaniaDialog : CalcDialog
    {
        /// <summary>
        /// When non-empty, `Save` skips `UpdatePit`, so the document field is not written from this
        /// dialog.
        /// </summary>
        private string parentname = String.Empty;
        /// <summary>
        /// Caps indexed by checkbox state: 0 means neither box is checked, 1 means only
        /// `checkBox1`, 2 means only `checkBox2`, and 3 means both.
        /// </summary>
        decimal[] WartosciDoOdliczenia = new decimal[] { 1335, 2002.05M, 1668.72M, 2502.56M };

        public KosztyUzyskaniaDialog()
        {
            InitializeComponent();
            txtKwota1.Select();
        }
        public KosztyUzyskaniaDialog(string parentName)
        {
            InitializeComponent();
            txtKwota1.Select();
            parentname = parentName;
        }

        /// <summary>
        /// Recomputes the total from whatever the controls hold when the form loads.
        /// </summary>
        private void KosztyUzyskaniaDialog_Load(object sender, EventArgs e)
        {
            DoSum();
        }

        /// <summary>
        /// Returns the displayed total, which `DoSum` last set.
        /// </summary>
        override public Decimal Wynik
        {
            get
            {
                return txtKwotaSuma.Value;
            }
        }
        /// <summary>
        /// Holds the Koszty rows of other fields. It is created only in `ReadDataset`, so that call
        /// must come before `WriteDataset` or any sumator button.
        /// </summary>
        private DataSetKalkulator datasetkalkulator;
        public override void ReadDataset(Datasets.DataSetKalkulator ds)
        {
            datasetkalkulator = new DataSetKalkulator();
            // Rows are split by whether `FieldName` equals `m_fieldName`. The matching rows go to
            // the bound dataset and all others go to `datasetkalkulator`.
            DataRow[] rows = ds.Koszty.Select("FieldName = '" + m_fieldName + "'");
            DataRow[] rows1 = ds.Koszty.Select("FieldName <> '" + m_fieldName + "'");
            this.dataSetKalkulator1.Koszty.Clear();
            dataSetKalkulator1.Merge(rows);
            datasetkalkulator.Koszty.Clear();
            datasetkalkulator.Merge(rows1);
        }
        public override void WriteDataset(Datasets.DataSetKalkulator ds)
        {
            // Clearing `ds.Koszty` before merging leaves it with this field's rows plus the rows
            // set aside, and nothing else.
            DataRow[] rows = dataSetKalkulator1.Koszty.Select();
            DataRow[] rows1 = datasetkalkulator.Koszty.Select();
            ds.Koszty.Clear();
            ds.Merge(rows);
            ds.Merge(rows1);
        }
        /// <summary>
        /// dodajemy wiersz do Datasetu kalkulatora
        /// </summary>
        private void AddRow()
        {
            DataSetKalkulator.KosztyRow _Koszty;
            // Reuses row 0 when one exists; otherwise it creates a row that is added below. Only a
            // single row is ever updated.
            _Koszty = dataSetKalkulator1.Koszty.Rows.Count > 0 ? (DataSetKalkulator.KosztyRow)dataSetKalkulator1.Koszty.Rows[0] : dataSetKalkulator1.Koszty.NewKosztyRow();
            _Koszty.kwotakosztow = txtKwota1.Value;
            _Koszty.Kwotadoodliczenia = txtKwota2.Value;
            _Koszty.kwotakosztowdojazdow = txtKwota3.Value;
            _Koszty.kwotakosztownielimitowanych = txtKwota4.Value;
            _Koszty.przychody = checkBox1.Checked;
            _Koszty.dojazdy = checkBox2.Checked;
            _Koszty.FieldName = m_fieldName;
            if (dataSetKalkulator1.Koszty.Rows.Count <= 0)
            {
                dataSetKalkulator1.Koszty.Rows.Add(_Koszty);
            }
            // Marks the row unchanged after it is edited or added.
            dataSetKalkulator1.AcceptChanges();
        }

        /// <summary>
        /// uaktualniamy wartości w polach PIT-a
        /// </summary>
        private void UpdatePit()
        {
            // Refreshes the field, stores the total in it, then revalidates the whole document.
            m_document.GetField(this.m_fieldName).UpdateField();
            m_document.GetField(this.m_fieldName).SetValue(txtKwotaSuma.Value);
            m_document.Validate(null);
        }       

        /// <summary>
        /// przycisk Sumator; wywołuje dialog z sumatorem dla danej wartości
        /// </summary>
        private void sumator_Click(object sender, EventArgs e)
        {
            // All three button names open the sumator the same way; any other name is ignored.
            string buttonClicked = ((Button)sender).Name;
            switch (buttonClicked)
            {
                case "bs1":
                    ShowSumator(buttonClicked);
                    break;
                case "bs3":
                    ShowSumator(buttonClicked);
                    break;
                case "bs4":
                    ShowSumator(buttonClicked);
                    break;
            }
        }

        /// <summary>
        /// pokazuje dialog sumatora
        /// </summary>
        /// <param name="FieldName">nazwa pola, oraz nazwa przycisku</param>
        private void ShowSumator(string FieldName)
        {
            KalkulatorDialog sumator = new KalkulatorDialog("Koszty");
            sumator.FieldName = FieldName;
            sumator.ReadDataset(datasetkalkulator);
            sumator.Document = m_document;
            // Takes the button's last character, so "bs3" gives "txtKwota3".
            string txtName = "txtKwota" + FieldName.Substring((FieldName.Length - 1));
            if (sumator.ShowDialog() == DialogResult.OK)
            {
                if (txtName == "txtKwota1")
                {
                    // For the first amount, the deductible is also recomputed. For example, with
                    // only `checkBox1` checked, a result of 3000 gives a `txtKwota2` of 2002.05,
                    // while 1500 gives 1500.
                    sumator.WriteDataset(datasetkalkulator);
                    ((Controls.CurrencyControl)base.Controls["panel1"].Controls[txtName]).Value = sumator.Wynik;
                    if (txtKwota1.Value >= DoOdliczenia())
                    {
                        txtKwota2.Value = DoOdliczenia();
                    }
                    else
                    {
                        txtKwota2.Value = txtKwota1.Value;
                    }
                    DoSum();
                }
                else
                {
                    // The other amounts only replace their box value before the total is redone.
                    sumator.WriteDataset(datasetkalkulator);
                    ((Controls.CurrencyControl)base.Controls["panel1"].Controls[txtName]).Value = sumator.Wynik;
                    DoSum();
                }
            }
        }

        /// <summary>
        /// liczymy suma kosztów
        /// </summary>
        private void DoSum()
        {
            // Picks the total by case. With a first amount of 0 and `checkBox2` checked, the total
            // is `txtKwota3` alone. For example, 400 gives 400. When the first amount is greater
            // than 0, `checkBox2` is checked and `txtKwota3` is greater than 0, the total is
            // `txtKwota2` plus `txtKwota4` and the warning is shown. Otherwise the total is the
            // same sum with the warning hidden.
            Decimal mySuma= new Decimal();
            if (txtKwota1.Value == new Decimal(0) && checkBox2.Checked)
            {
                mySuma = txtKwota3.Value;
                lblWarning.Visible = false;
            }
            else if (txtKwota1.Value > new Decimal(0) && checkBox2.Checked && txtKwota3.Value > new Decimal(0))
            {
                mySuma = txtKwota2.Value + txtKwota4.Value;
                lblWarning.Visible = true;
            }
            else
            {
                mySuma = txtKwota2.Value + txtKwota4.Value;
                lblWarning.Visible = false;
            }
            txtKwotaSuma.Value = mySuma;
        }

        protected override void Save()
        {
            // `AddRow` runs first so the dataset holds the final values before the base save.
            AddRow();
            if (String.IsNullOrEmpty(parentname))
            {
                UpdatePit();
            }
            base.Save();
        }

        /// <summary>
        /// Leaving `txtKwota1` sets `txtKwota2` to the lesser of the amount and the cap. Leaving
        /// any amount box recomputes the total.
        /// </summary>
        private void Kwota_Leave(object sender, System.EventArgs e)
        {
            Controls.CurrencyControl txtBox = (Controls.CurrencyControl)sender;
            if (txtBox.Name == "txtKwota1")
            {
                if (txtBox.Value >= DoOdliczenia())
                {
                    txtKwota2.Value = DoOdliczenia();
                }
                else
                {
                    txtKwota2.Value = txtBox.Value;
                }                
            }
            DoSum();
        }
        /// <summary>
        /// ustalamy "kwota kosztów podlegająca odliczeniu wynosi :... stosownie do uzyskanego przychodu, o ile podatnik dokona zwrotu pracodawcy"
        /// </summary>
        /// <returns>wartość do odliczenia</returns>
        private Decimal DoOdliczenia()
        {
            // The four branches cover every combination of the two checkboxes. For example, with
            // both boxes unchecked the result is 1335.
            Decimal val = new Decimal(0);
            if (!checkBox1.Checked && !checkBox2.Checked)
            {
                val = WartosciDoOdliczenia[0];
            }
            else if (checkBox1.Checked && !checkBox2.Checked)
            {
                val = WartosciDoOdliczenia[1];
            }
            else if (!checkBox1.Checked && checkBox2.Checked)
            {
                val = WartosciDoOdliczenia[2];
            }
            else if (checkBox1.Checked && checkBox2.Checked)
            {
                val = WartosciDoOdliczenia[3];
            }
            return val;
        }

        /// <summary>
        /// Applies the same lesser-of-amount-and-cap rule as `DoOdliczenia`, with the table index
        /// written out. For example, with `checkBox2` checked, `checkBox1` just checked and a first
        /// amount of 2000, the cap is 2502.56, so `txtKwota2` becomes 2000.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                if (checkBox1.Checked)
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[3])
                        txtKwota2.Value = WartosciDoOdliczenia[3];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
                else
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[2])
                        txtKwota2.Value = WartosciDoOdliczenia[2];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
            }
            else
            {
                if (checkBox1.Checked)
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[1])
                        txtKwota2.Value = WartosciDoOdliczenia[1];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
                else
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[0])
                        txtKwota2.Value = WartosciDoOdliczenia[0];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
            }
            DoSum();
        }

        /// <summary>
        /// Mirrors `checkBox1_CheckedChanged` with the nesting swapped. For example, with
        /// `checkBox1` unchecked, `checkBox2` just checked and a first amount of 2000, the cap is
        /// 1668.72, which becomes `txtKwota2`.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                if (checkBox2.Checked)
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[3])
                        txtKwota2.Value = WartosciDoOdliczenia[3];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
                else
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[1])
                        txtKwota2.Value = WartosciDoOdliczenia[1];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
            }
            else
            {
                if (checkBox2.Checked)
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[2])
                        txtKwota2.Value = WartosciDoOdliczenia[2];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
                else
                {
                    if (txtKwota1.Value >= WartosciDoOdliczenia[0])
                        txtKwota2.Value = WartosciDoOdliczenia[0];
                    else
                        txtKwota2.Value = txtKwota1.Value;
                }
            }
            DoSum();
        }
    }
}
