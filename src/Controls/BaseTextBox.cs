/*
 * Text box base giving subclasses an error provider created at construction.
 */
using System.Windows.Forms;

namespace Controls
{
    public class BaseTextBox: TextBox
    {
        protected ErrorProvider m_err;

        public BaseTextBox()
            : base()
        {
            m_err = new ErrorProvider();
        }
    }
}
