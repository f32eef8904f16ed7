using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Lista organizacji pożytku publicznego; Krs to numer KRS wybranej pozycji albo wpisany tekst.
    /// </summary>
    public class ComboBoxOpp : ComboBox
    {
        public string Krs { get; set; } = "";
    }
}
