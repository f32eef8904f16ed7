/*
 * A ComboBox subclass whose constructor only calls the base one and adds no behavior.
 */
using System.Windows.Forms;

namespace Pity
{
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx() : base() 
        { 
        }
       
    }
}
