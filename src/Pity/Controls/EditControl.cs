/*
 * Declares two enums that set no values, so Text and Null are each 0, their default.
 */
using System.Windows.Forms;

using Pity;
using Pity.Assistants;


namespace Pity.Controls
{
    public enum EditControlType
    {
        Text,
        Check,
        Combo,
        Numeric
    };

    public enum SourceType
    {
        Null,
        Kraje,
        Wojewodztwa,
        Krs
    }
}
