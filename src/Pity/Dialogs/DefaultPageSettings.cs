/*
 * Portrait page settings for the given printer, with 0.4-inch left and 0.3-inch top margins and no
 * right or bottom margin.
 */
using System.Drawing.Printing;

namespace Pity.Dialogs
{
    public class DefaultPageSettings : PageSettings
    {
        public DefaultPageSettings(PrinterSettings PrinterSettings)
        {
            this.PrinterSettings = PrinterSettings;
            Margins = new Margins(40, 0, 30, 0);
            Landscape = false;
        }
    }
}
