/*
 * Start-page button with a hand cursor, 8-point dim gray Arial text under a top-centred image, and
 * a fixed size of 141 by 94. The text turns bold while the pointer is over it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Pity.Controls
{
    public class StartPageButton : SimpleButton
    {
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

        public StartPageButton()
            : base()
        {
            InitializeComponent();
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Appearance.Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, (byte)238);

            this.Appearance.ForeColor = Color.DimGray;
            // Without these flags the appearance keeps its default font and colour and ignores the
            // values set above.
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            Size = new System.Drawing.Size(141, 94);

            MouseLeave += new EventHandler(StartPageButton_MouseLeave);
            MouseEnter += new EventHandler(StartPageButton_MouseEnter);
        }

        /// <summary>
        /// Swaps in a bold font of the same face and size. MouseLeave restores the regular font the
        /// constructor set, so the two fonts must be kept matching.
        /// </summary>
        void StartPageButton_MouseEnter(object sender, EventArgs e)
        {
            this.Appearance.Font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        }

        void StartPageButton_MouseLeave(object sender, EventArgs e)
        {
            this.Appearance.Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        }
    }
}
