/*
 * Walks a control and its direct children, one level deep only. Every control whose name starts
 * with "m_" and whose text is not empty has that text written back unchanged.
 */
using System;
using System.Windows.Forms;

namespace Pity.Options
{
    public class UpdateControlsText
    {
        public static void Update(System.Windows.Forms.Control ctrl)
        {
            UpdateControl(ctrl);
            foreach (Control c in ctrl.Controls)
            {
                UpdateControl(c);
            }
        }

        private static void UpdateControl(Control c)
        {
            if ( c.Name.StartsWith("m_") && c.Text.Length>0)
            {
                string key = c.Name;
                string val = c.Text;
                // Text is already known to be non-empty from the condition above.
                if (val != null && val.Length > 0)
                    c.Text = (string)val;
            }
        }
    }
}
