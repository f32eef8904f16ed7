using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// klasa pomocnicza do textboxa; zachowuje pole które przypisaliśmy
    /// oraz zamienia klawisz ESC na input
    /// </summary>
    public class TextBoxEx : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// pole przypisuane do textboxa przez PageField
        /// </summary>
        public PageField PageField
        {
            get;
            set;
        }

        /// <summary>
        /// A WM_CHAR carrying the Escape character is reported as handled, so it is neither typed
        /// nor passed on.
        /// </summary>
        protected override bool ProcessKeyMessage(ref Message m)
        {
            int InputKey = 27;
            var key = new System.IntPtr(InputKey);
            // Handle custom keys.
            if ((m.Msg == 258) && (m.WParam == key))	// KEYCHAR
            {
                return true;
            }
            // Call the base class or other message procecessing code.
            return base.ProcessKeyMessage(ref m);
        }

        /// <summary>
        /// Escape counts as an input key, so the textbox receives it instead of the form using it
        /// as a dialog key.
        /// </summary>
        protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
        {
            Keys key = keyData;
            switch (key)
            {
                case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
