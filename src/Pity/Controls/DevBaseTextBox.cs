/*
 * A DevExpress text editor base that gives each instance its own DXErrorProvider, held in
 * m_ErrorProvider for derived editors.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Pity.Controls
{
    public class DevBaseTextBox : DevExpress.XtraEditors.TextEdit
    {
        /// <summary>
        /// Protected so derived editors can set error marks through it. It is created in the
        /// constructor after InitializeComponent.
        /// </summary>
        protected DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_ErrorProvider;

        #region compoenent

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
        }
        #endregion

        public DevBaseTextBox() : base()
        {
            InitializeComponent();

            m_ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

        }
    }
}
