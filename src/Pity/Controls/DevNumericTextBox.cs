/*
 * A text editor built on DevBaseTextBox with right-to-left layout. It selects all of its text
 * whenever it gets focus. Key presses are passed to the base unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Pity.Controls
{
    public class DevNumericTextBox : DevBaseTextBox
    {
        #region compoenent
        /// <summary>
        /// Separate from the base class's private container. It is created by InitializeComponent
        /// here and disposed before the base Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public DevNumericTextBox()
            : base()
        {
            InitializeComponent();

            this.RightToLeft = RightToLeft.Yes;
        }


        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Selecting everything after the base focus handling means the first keystroke
            // replaces the whole value.
            SelectAll();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }




    }
}
