/*
 * A DevExpress user control that shows one child's identification inputs and two grids of month
 * checkboxes, one under "Podatnik" and one under "Małżonek". The designer gives each input a Tag
 * as its lookup key: "1" to "4" for the text inputs, "5" and "5.1" to "5.12" for the left grid,
 * and "6" and "6.1" to "6.12" for the right grid. The caller sets FieldsPodatnik, FieldsMalzonek
 * and MainView, then calls Create. Create drops the first three characters of each field name,
 * finds the control whose Tag equals the rest, and binds that control to the document field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using Pity.Controls;

namespace Pity.Assistants.Controls
{
    public class DzieciControl : XtraUserControl
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private Pity.Controls.TextInputControl textInputControl4;
        private Pity.Controls.TextInputControl textInputControl3;
        private Pity.Controls.TextInputControl textInputControl2;
        private Pity.Controls.TextInputControl textInputControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private Pity.Controls.CheckInputControl checkInputControl1;
        private Pity.Controls.CheckInputControl checkInputControl2;
        private Pity.Controls.CheckInputControl checkInputControl3;
        private Pity.Controls.CheckInputControl checkInputControl4;
        private Pity.Controls.CheckInputControl checkInputControl5;
        private Pity.Controls.CheckInputControl checkInputControl6;
        private Pity.Controls.CheckInputControl checkInputControl7;
        private Pity.Controls.CheckInputControl checkInputControl8;
        private Pity.Controls.CheckInputControl checkInputControl9;
        private Pity.Controls.CheckInputControl checkInputControl10;
        private Pity.Controls.CheckInputControl checkInputControl11;
        private Pity.Controls.CheckInputControl checkInputControl12;
        private Pity.Controls.CheckInputControl checkInputControl13;
        private Pity.Controls.CheckInputControl checkInputControl14;
        private Pity.Controls.CheckInputControl checkInputControl15;
        private Pity.Controls.CheckInputControl checkInputControl16;
        private Pity.Controls.CheckInputControl checkInputControl17;
        private Pity.Controls.CheckInputControl checkInputControl18;
        private Pity.Controls.CheckInputControl checkInputControl19;
        private Pity.Controls.CheckInputControl checkInputControl20;
        private Pity.Controls.CheckInputControl checkInputControl21;
        private Pity.Controls.CheckInputControl checkInputControl22;
        private Pity.Controls.CheckInputControl checkInputControl23;
        private Pity.Controls.CheckInputControl checkInputControl24;
        private Pity.Controls.CheckInputControl checkInputControl25;
        private Pity.Controls.CheckInputControl checkInputControl26;

        /// <summary>
        /// Create enumerates this array, so it must be set before Create runs; a null array throws
        /// there.
        /// </summary>
        public String[] FieldsPodatnik { get; set; }
        public String[] FieldsMalzonek { get; set; }
        /// <summary>
        /// Create copies this onto every control it binds.
        /// </summary>
        public Assistants.Components.BaseAssistantComponent MainView { get; set; }

        public DzieciControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tag strings set here are the keys Create matches against field names, so renaming or
        /// retagging a control silently changes which field it binds to. Each month grid is four
        /// columns by three rows of 42-pixel boxes, spaced 48 pixels across and 28 pixels down.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.checkInputControl14 = new Pity.Controls.CheckInputControl();
            this.checkInputControl15 = new Pity.Controls.CheckInputControl();
            this.checkInputControl16 = new Pity.Controls.CheckInputControl();
            this.checkInputControl17 = new Pity.Controls.CheckInputControl();
            this.checkInputControl18 = new Pity.Controls.CheckInputControl();
            this.checkInputControl19 = new Pity.Controls.CheckInputControl();
            this.checkInputControl20 = new Pity.Controls.CheckInputControl();
            this.checkInputControl21 = new Pity.Controls.CheckInputControl();
            this.checkInputControl22 = new Pity.Controls.CheckInputControl();
            this.checkInputControl23 = new Pity.Controls.CheckInputControl();
            this.checkInputControl24 = new Pity.Controls.CheckInputControl();
            this.checkInputControl25 = new Pity.Controls.CheckInputControl();
            this.checkInputControl26 = new Pity.Controls.CheckInputControl();
            this.checkInputControl13 = new Pity.Controls.CheckInputControl();
            this.checkInputControl12 = new Pity.Controls.CheckInputControl();
            this.checkInputControl11 = new Pity.Controls.CheckInputControl();
            this.checkInputControl10 = new Pity.Controls.CheckInputControl();
            this.checkInputControl9 = new Pity.Controls.CheckInputControl();
            this.checkInputControl8 = new Pity.Controls.CheckInputControl();
            this.checkInputControl7 = new Pity.Controls.CheckInputControl();
            this.checkInputControl6 = new Pity.Controls.CheckInputControl();
            this.checkInputControl5 = new Pity.Controls.CheckInputControl();
            this.checkInputControl4 = new Pity.Controls.CheckInputControl();
            this.checkInputControl3 = new Pity.Controls.CheckInputControl();
            this.checkInputControl2 = new Pity.Controls.CheckInputControl();
            this.checkInputControl1 = new Pity.Controls.CheckInputControl();
            this.textInputControl4 = new Pity.Controls.TextInputControl();
            this.textInputControl3 = new Pity.Controls.TextInputControl();
            this.textInputControl2 = new Pity.Controls.TextInputControl();
            this.textInputControl1 = new Pity.Controls.TextInputControl();
            this.SuspendLayout();
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelControl10.Location = new System.Drawing.Point(282, 8);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(156, 14);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Dane identyfikacyjne dziecka";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 120);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(77, 13);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Data urodzenia:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 92);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 13);
            this.labelControl3.TabIndex = 21;
            this.labelControl3.Text = "Nazwisko:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 64);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(67, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Pierwsze imię:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "PESEL:";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl12.Location = new System.Drawing.Point(531, 156);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(49, 13);
            this.labelControl12.TabIndex = 29;
            this.labelControl12.Text = "Małżonek:";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.labelControl11.Location = new System.Drawing.Point(306, 156);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(45, 13);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = "Podatnik:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 182);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(198, 13);
            this.labelControl9.TabIndex = 27;
            this.labelControl9.Text = "Miesiące, za które przysługuje odliczenie:";
            // 
            // checkInputControl14
            // 
            this.checkInputControl14.Document = null;
            this.checkInputControl14.Edit1Enable = false;
            this.checkInputControl14.Edit2Enable = false;
            this.checkInputControl14.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl14.Edit2Text = "";
            this.checkInputControl14.EditControl = null;
            this.checkInputControl14.Fields = null;
            this.checkInputControl14.Location = new System.Drawing.Point(607, 262);
            this.checkInputControl14.MainView = null;
            this.checkInputControl14.Name = "checkInputControl14";
            this.checkInputControl14.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl14.TabIndex = 55;
            this.checkInputControl14.Tag = "6.12";
            this.checkInputControl14.TextArray = new string[] { "XII" };
            this.checkInputControl14.Value = false;
            // 
            // checkInputControl15
            // 
            this.checkInputControl15.Document = null;
            this.checkInputControl15.Edit1Enable = false;
            this.checkInputControl15.Edit2Enable = false;
            this.checkInputControl15.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl15.Edit2Text = "";
            this.checkInputControl15.EditControl = null;
            this.checkInputControl15.Fields = null;
            this.checkInputControl15.Location = new System.Drawing.Point(559, 262);
            this.checkInputControl15.MainView = null;
            this.checkInputControl15.Name = "checkInputControl15";
            this.checkInputControl15.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl15.TabIndex = 54;
            this.checkInputControl15.Tag = "6.11";
            this.checkInputControl15.TextArray = new string[] { "XI" };
            this.checkInputControl15.Value = false;
            // 
            // checkInputControl16
            // 
            this.checkInputControl16.Document = null;
            this.checkInputControl16.Edit1Enable = false;
            this.checkInputControl16.Edit2Enable = false;
            this.checkInputControl16.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl16.Edit2Text = "";
            this.checkInputControl16.EditControl = null;
            this.checkInputControl16.Fields = null;
            this.checkInputControl16.Location = new System.Drawing.Point(511, 262);
            this.checkInputControl16.MainView = null;
            this.checkInputControl16.Name = "checkInputControl16";
            this.checkInputControl16.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl16.TabIndex = 53;
            this.checkInputControl16.Tag = "6.10";
            this.checkInputControl16.TextArray = new string[] { "X" };
            this.checkInputControl16.Value = false;
            // 
            // checkInputControl17
            // 
            this.checkInputControl17.Document = null;
            this.checkInputControl17.Edit1Enable = false;
            this.checkInputControl17.Edit2Enable = false;
            this.checkInputControl17.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl17.Edit2Text = "";
            this.checkInputControl17.EditControl = null;
            this.checkInputControl17.Fields = null;
            this.checkInputControl17.Location = new System.Drawing.Point(463, 262);
            this.checkInputControl17.MainView = null;
            this.checkInputControl17.Name = "checkInputControl17";
            this.checkInputControl17.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl17.TabIndex = 52;
            this.checkInputControl17.Tag = "6.9";
            this.checkInputControl17.TextArray = new string[] { "IX" };
            this.checkInputControl17.Value = false;
            // 
            // checkInputControl18
            // 
            this.checkInputControl18.Document = null;
            this.checkInputControl18.Edit1Enable = false;
            this.checkInputControl18.Edit2Enable = false;
            this.checkInputControl18.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl18.Edit2Text = "";
            this.checkInputControl18.EditControl = null;
            this.checkInputControl18.Fields = null;
            this.checkInputControl18.Location = new System.Drawing.Point(607, 234);
            this.checkInputControl18.MainView = null;
            this.checkInputControl18.Name = "checkInputControl18";
            this.checkInputControl18.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl18.TabIndex = 51;
            this.checkInputControl18.Tag = "6.8";
            this.checkInputControl18.TextArray = new string[] { "VIII" };
            this.checkInputControl18.Value = false;
            // 
            // checkInputControl19
            // 
            this.checkInputControl19.Document = null;
            this.checkInputControl19.Edit1Enable = false;
            this.checkInputControl19.Edit2Enable = false;
            this.checkInputControl19.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl19.Edit2Text = "";
            this.checkInputControl19.EditControl = null;
            this.checkInputControl19.Fields = null;
            this.checkInputControl19.Location = new System.Drawing.Point(559, 234);
            this.checkInputControl19.MainView = null;
            this.checkInputControl19.Name = "checkInputControl19";
            this.checkInputControl19.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl19.TabIndex = 50;
            this.checkInputControl19.Tag = "6.7";
            this.checkInputControl19.TextArray = new string[] { "VII" };
            this.checkInputControl19.Value = false;
            // 
            // checkInputControl20
            // 
            this.checkInputControl20.Document = null;
            this.checkInputControl20.Edit1Enable = false;
            this.checkInputControl20.Edit2Enable = false;
            this.checkInputControl20.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl20.Edit2Text = "";
            this.checkInputControl20.EditControl = null;
            this.checkInputControl20.Fields = null;
            this.checkInputControl20.Location = new System.Drawing.Point(511, 234);
            this.checkInputControl20.MainView = null;
            this.checkInputControl20.Name = "checkInputControl20";
            this.checkInputControl20.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl20.TabIndex = 49;
            this.checkInputControl20.Tag = "6.6";
            this.checkInputControl20.TextArray = new string[] { "VI" };
            this.checkInputControl20.Value = false;
            // 
            // checkInputControl21
            // 
            this.checkInputControl21.Document = null;
            this.checkInputControl21.Edit1Enable = false;
            this.checkInputControl21.Edit2Enable = false;
            this.checkInputControl21.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl21.Edit2Text = "";
            this.checkInputControl21.EditControl = null;
            this.checkInputControl21.Fields = null;
            this.checkInputControl21.Location = new System.Drawing.Point(463, 234);
            this.checkInputControl21.MainView = null;
            this.checkInputControl21.Name = "checkInputControl21";
            this.checkInputControl21.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl21.TabIndex = 48;
            this.checkInputControl21.Tag = "6.5";
            this.checkInputControl21.TextArray = new string[] { "V" };
            this.checkInputControl21.Value = false;
            // 
            // checkInputControl22
            // 
            this.checkInputControl22.Document = null;
            this.checkInputControl22.Edit1Enable = false;
            this.checkInputControl22.Edit2Enable = false;
            this.checkInputControl22.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl22.Edit2Text = "";
            this.checkInputControl22.EditControl = null;
            this.checkInputControl22.Fields = null;
            this.checkInputControl22.Location = new System.Drawing.Point(607, 206);
            this.checkInputControl22.MainView = null;
            this.checkInputControl22.Name = "checkInputControl22";
            this.checkInputControl22.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl22.TabIndex = 47;
            this.checkInputControl22.Tag = "6.4";
            this.checkInputControl22.TextArray = new string[] { "IV" };
            this.checkInputControl22.Value = false;
            // 
            // checkInputControl23
            // 
            this.checkInputControl23.Document = null;
            this.checkInputControl23.Edit1Enable = false;
            this.checkInputControl23.Edit2Enable = false;
            this.checkInputControl23.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl23.Edit2Text = "";
            this.checkInputControl23.EditControl = null;
            this.checkInputControl23.Fields = null;
            this.checkInputControl23.Location = new System.Drawing.Point(559, 206);
            this.checkInputControl23.MainView = null;
            this.checkInputControl23.Name = "checkInputControl23";
            this.checkInputControl23.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl23.TabIndex = 46;
            this.checkInputControl23.Tag = "6.3";
            this.checkInputControl23.TextArray = new string[] { "III" };
            this.checkInputControl23.Value = false;
            // 
            // checkInputControl24
            // 
            this.checkInputControl24.Document = null;
            this.checkInputControl24.Edit1Enable = false;
            this.checkInputControl24.Edit2Enable = false;
            this.checkInputControl24.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl24.Edit2Text = "";
            this.checkInputControl24.EditControl = null;
            this.checkInputControl24.Fields = null;
            this.checkInputControl24.Location = new System.Drawing.Point(511, 206);
            this.checkInputControl24.MainView = null;
            this.checkInputControl24.Name = "checkInputControl24";
            this.checkInputControl24.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl24.TabIndex = 45;
            this.checkInputControl24.Tag = "6.2";
            this.checkInputControl24.TextArray = new string[] { "II" };
            this.checkInputControl24.Value = false;
            // 
            // checkInputControl25
            // 
            this.checkInputControl25.Document = null;
            this.checkInputControl25.Edit1Enable = false;
            this.checkInputControl25.Edit2Enable = false;
            this.checkInputControl25.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl25.Edit2Text = "";
            this.checkInputControl25.EditControl = null;
            this.checkInputControl25.Fields = null;
            this.checkInputControl25.Location = new System.Drawing.Point(463, 206);
            this.checkInputControl25.MainView = null;
            this.checkInputControl25.Name = "checkInputControl25";
            this.checkInputControl25.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl25.TabIndex = 44;
            this.checkInputControl25.Tag = "6.1";
            this.checkInputControl25.TextArray = new string[] { "I" };
            this.checkInputControl25.Value = false;
            // 
            // checkInputControl26
            // 
            this.checkInputControl26.Document = null;
            this.checkInputControl26.Edit1Enable = false;
            this.checkInputControl26.Edit2Enable = false;
            this.checkInputControl26.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl26.Edit2Text = "";
            this.checkInputControl26.EditControl = null;
            this.checkInputControl26.Fields = null;
            this.checkInputControl26.Location = new System.Drawing.Point(463, 178);
            this.checkInputControl26.MainView = null;
            this.checkInputControl26.Name = "checkInputControl26";
            this.checkInputControl26.Size = new System.Drawing.Size(66, 22);
            this.checkInputControl26.TabIndex = 43;
            this.checkInputControl26.Tag = "6";
            this.checkInputControl26.TextArray = new string[] { "cały rok" };
            this.checkInputControl26.Value = false;
            // 
            // checkInputControl13
            // 
            this.checkInputControl13.Document = null;
            this.checkInputControl13.Edit1Enable = false;
            this.checkInputControl13.Edit2Enable = false;
            this.checkInputControl13.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl13.Edit2Text = "";
            this.checkInputControl13.EditControl = null;
            this.checkInputControl13.Fields = null;
            this.checkInputControl13.Location = new System.Drawing.Point(380, 262);
            this.checkInputControl13.MainView = null;
            this.checkInputControl13.Name = "checkInputControl13";
            this.checkInputControl13.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl13.TabIndex = 42;
            this.checkInputControl13.Tag = "5.12";
            this.checkInputControl13.TextArray = new string[] { "XII" };
            this.checkInputControl13.Value = false;
            // 
            // checkInputControl12
            // 
            this.checkInputControl12.Document = null;
            this.checkInputControl12.Edit1Enable = false;
            this.checkInputControl12.Edit2Enable = false;
            this.checkInputControl12.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl12.Edit2Text = "";
            this.checkInputControl12.EditControl = null;
            this.checkInputControl12.Fields = null;
            this.checkInputControl12.Location = new System.Drawing.Point(332, 262);
            this.checkInputControl12.MainView = null;
            this.checkInputControl12.Name = "checkInputControl12";
            this.checkInputControl12.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl12.TabIndex = 41;
            this.checkInputControl12.Tag = "5.11";
            this.checkInputControl12.TextArray = new string[] { "XI" };
            this.checkInputControl12.Value = false;
            // 
            // checkInputControl11
            // 
            this.checkInputControl11.Document = null;
            this.checkInputControl11.Edit1Enable = false;
            this.checkInputControl11.Edit2Enable = false;
            this.checkInputControl11.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl11.Edit2Text = "";
            this.checkInputControl11.EditControl = null;
            this.checkInputControl11.Fields = null;
            this.checkInputControl11.Location = new System.Drawing.Point(284, 262);
            this.checkInputControl11.MainView = null;
            this.checkInputControl11.Name = "checkInputControl11";
            this.checkInputControl11.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl11.TabIndex = 40;
            this.checkInputControl11.Tag = "5.10";
            this.checkInputControl11.TextArray = new string[] { "X" };
            this.checkInputControl11.Value = false;
            // 
            // checkInputControl10
            // 
            this.checkInputControl10.Document = null;
            this.checkInputControl10.Edit1Enable = false;
            this.checkInputControl10.Edit2Enable = false;
            this.checkInputControl10.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl10.Edit2Text = "";
            this.checkInputControl10.EditControl = null;
            this.checkInputControl10.Fields = null;
            this.checkInputControl10.Location = new System.Drawing.Point(236, 262);
            this.checkInputControl10.MainView = null;
            this.checkInputControl10.Name = "checkInputControl10";
            this.checkInputControl10.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl10.TabIndex = 39;
            this.checkInputControl10.Tag = "5.9";
            this.checkInputControl10.TextArray = new string[] { "IX" };
            this.checkInputControl10.Value = false;
            // 
            // checkInputControl9
            // 
            this.checkInputControl9.Document = null;
            this.checkInputControl9.Edit1Enable = false;
            this.checkInputControl9.Edit2Enable = false;
            this.checkInputControl9.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl9.Edit2Text = "";
            this.checkInputControl9.EditControl = null;
            this.checkInputControl9.Fields = null;
            this.checkInputControl9.Location = new System.Drawing.Point(380, 234);
            this.checkInputControl9.MainView = null;
            this.checkInputControl9.Name = "checkInputControl9";
            this.checkInputControl9.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl9.TabIndex = 38;
            this.checkInputControl9.Tag = "5.8";
            this.checkInputControl9.TextArray = new string[] { "VIII" };
            this.checkInputControl9.Value = false;
            // 
            // checkInputControl8
            // 
            this.checkInputControl8.Document = null;
            this.checkInputControl8.Edit1Enable = false;
            this.checkInputControl8.Edit2Enable = false;
            this.checkInputControl8.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl8.Edit2Text = "";
            this.checkInputControl8.EditControl = null;
            this.checkInputControl8.Fields = null;
            this.checkInputControl8.Location = new System.Drawing.Point(332, 234);
            this.checkInputControl8.MainView = null;
            this.checkInputControl8.Name = "checkInputControl8";
            this.checkInputControl8.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl8.TabIndex = 37;
            this.checkInputControl8.Tag = "5.7";
            this.checkInputControl8.TextArray = new string[] { "VII" };
            this.checkInputControl8.Value = false;
            // 
            // checkInputControl7
            // 
            this.checkInputControl7.Document = null;
            this.checkInputControl7.Edit1Enable = false;
            this.checkInputControl7.Edit2Enable = false;
            this.checkInputControl7.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl7.Edit2Text = "";
            this.checkInputControl7.EditControl = null;
            this.checkInputControl7.Fields = null;
            this.checkInputControl7.Location = new System.Drawing.Point(284, 234);
            this.checkInputControl7.MainView = null;
            this.checkInputControl7.Name = "checkInputControl7";
            this.checkInputControl7.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl7.TabIndex = 36;
            this.checkInputControl7.Tag = "5.6";
            this.checkInputControl7.TextArray = new string[] { "VI" };
            this.checkInputControl7.Value = false;
            // 
            // checkInputControl6
            // 
            this.checkInputControl6.Document = null;
            this.checkInputControl6.Edit1Enable = false;
            this.checkInputControl6.Edit2Enable = false;
            this.checkInputControl6.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl6.Edit2Text = "";
            this.checkInputControl6.EditControl = null;
            this.checkInputControl6.Fields = null;
            this.checkInputControl6.Location = new System.Drawing.Point(236, 234);
            this.checkInputControl6.MainView = null;
            this.checkInputControl6.Name = "checkInputControl6";
            this.checkInputControl6.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl6.TabIndex = 35;
            this.checkInputControl6.Tag = "5.5";
            this.checkInputControl6.TextArray = new string[] { "V" };
            this.checkInputControl6.Value = false;
            // 
            // checkInputControl5
            // 
            this.checkInputControl5.Document = null;
            this.checkInputControl5.Edit1Enable = false;
            this.checkInputControl5.Edit2Enable = false;
            this.checkInputControl5.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl5.Edit2Text = "";
            this.checkInputControl5.EditControl = null;
            this.checkInputControl5.Fields = null;
            this.checkInputControl5.Location = new System.Drawing.Point(380, 206);
            this.checkInputControl5.MainView = null;
            this.checkInputControl5.Name = "checkInputControl5";
            this.checkInputControl5.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl5.TabIndex = 34;
            this.checkInputControl5.Tag = "5.4";
            this.checkInputControl5.TextArray = new string[] { "IV" };
            this.checkInputControl5.Value = false;
            // 
            // checkInputControl4
            // 
            this.checkInputControl4.Document = null;
            this.checkInputControl4.Edit1Enable = false;
            this.checkInputControl4.Edit2Enable = false;
            this.checkInputControl4.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl4.Edit2Text = "";
            this.checkInputControl4.EditControl = null;
            this.checkInputControl4.Fields = null;
            this.checkInputControl4.Location = new System.Drawing.Point(332, 206);
            this.checkInputControl4.MainView = null;
            this.checkInputControl4.Name = "checkInputControl4";
            this.checkInputControl4.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl4.TabIndex = 33;
            this.checkInputControl4.Tag = "5.3";
            this.checkInputControl4.TextArray = new string[] { "III" };
            this.checkInputControl4.Value = false;
            // 
            // checkInputControl3
            // 
            this.checkInputControl3.Document = null;
            this.checkInputControl3.Edit1Enable = false;
            this.checkInputControl3.Edit2Enable = false;
            this.checkInputControl3.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl3.Edit2Text = "";
            this.checkInputControl3.EditControl = null;
            this.checkInputControl3.Fields = null;
            this.checkInputControl3.Location = new System.Drawing.Point(284, 206);
            this.checkInputControl3.MainView = null;
            this.checkInputControl3.Name = "checkInputControl3";
            this.checkInputControl3.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl3.TabIndex = 32;
            this.checkInputControl3.Tag = "5.2";
            this.checkInputControl3.TextArray = new string[] { "II" };
            this.checkInputControl3.Value = false;
            // 
            // checkInputControl2
            // 
            this.checkInputControl2.Document = null;
            this.checkInputControl2.Edit1Enable = false;
            this.checkInputControl2.Edit2Enable = false;
            this.checkInputControl2.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl2.Edit2Text = "";
            this.checkInputControl2.EditControl = null;
            this.checkInputControl2.Fields = null;
            this.checkInputControl2.Location = new System.Drawing.Point(236, 206);
            this.checkInputControl2.MainView = null;
            this.checkInputControl2.Name = "checkInputControl2";
            this.checkInputControl2.Size = new System.Drawing.Size(42, 22);
            this.checkInputControl2.TabIndex = 31;
            this.checkInputControl2.Tag = "5.1";
            this.checkInputControl2.TextArray = new string[] { "I" };
            this.checkInputControl2.Value = false;
            // 
            // checkInputControl1
            // 
            this.checkInputControl1.Document = null;
            this.checkInputControl1.Edit1Enable = false;
            this.checkInputControl1.Edit2Enable = false;
            this.checkInputControl1.Edit2Size = new System.Drawing.Size(133, 22);
            this.checkInputControl1.Edit2Text = "";
            this.checkInputControl1.EditControl = null;
            this.checkInputControl1.Fields = null;
            this.checkInputControl1.Location = new System.Drawing.Point(236, 178);
            this.checkInputControl1.MainView = null;
            this.checkInputControl1.Name = "checkInputControl1";
            this.checkInputControl1.Size = new System.Drawing.Size(66, 22);
            this.checkInputControl1.TabIndex = 30;
            this.checkInputControl1.Tag = "5";
            this.checkInputControl1.TextArray = new string[] { "cały rok" };
            this.checkInputControl1.Value = false;
            // 
            // textInputControl4
            // 
            this.textInputControl4.Document = null;
            this.textInputControl4.Edit1Enable = false;
            this.textInputControl4.Edit2Enable = false;
            this.textInputControl4.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl4.Edit2Text = "";
            this.textInputControl4.Fields = null;
            this.textInputControl4.Location = new System.Drawing.Point(236, 117);
            this.textInputControl4.MainView = null;
            this.textInputControl4.MaxLength = 0;
            this.textInputControl4.Name = "textInputControl4";
            this.textInputControl4.ReadOnly = false;
            this.textInputControl4.Size = new System.Drawing.Size(187, 22);
            this.textInputControl4.TabIndex = 26;
            this.textInputControl4.Tag = "4";
            this.textInputControl4.Typ = Pity.Controls.ValueType.TData;
            this.textInputControl4.Value = "";
            this.textInputControl4.ValueText = "";
            // 
            // textInputControl3
            // 
            this.textInputControl3.Document = null;
            this.textInputControl3.Edit1Enable = false;
            this.textInputControl3.Edit2Enable = false;
            this.textInputControl3.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl3.Edit2Text = "";
            this.textInputControl3.Fields = null;
            this.textInputControl3.Location = new System.Drawing.Point(236, 89);
            this.textInputControl3.MainView = null;
            this.textInputControl3.MaxLength = 0;
            this.textInputControl3.Name = "textInputControl3";
            this.textInputControl3.ReadOnly = false;
            this.textInputControl3.Size = new System.Drawing.Size(187, 22);
            this.textInputControl3.TabIndex = 25;
            this.textInputControl3.Tag = "3";
            this.textInputControl3.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl3.Value = "";
            this.textInputControl3.ValueText = "";
            // 
            // textInputControl2
            // 
            this.textInputControl2.Document = null;
            this.textInputControl2.Edit1Enable = false;
            this.textInputControl2.Edit2Enable = false;
            this.textInputControl2.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl2.Edit2Text = "";
            this.textInputControl2.Fields = null;
            this.textInputControl2.Location = new System.Drawing.Point(236, 61);
            this.textInputControl2.MainView = null;
            this.textInputControl2.MaxLength = 0;
            this.textInputControl2.Name = "textInputControl2";
            this.textInputControl2.ReadOnly = false;
            this.textInputControl2.Size = new System.Drawing.Size(187, 22);
            this.textInputControl2.TabIndex = 24;
            this.textInputControl2.Tag = "2";
            this.textInputControl2.Typ = Pity.Controls.ValueType.TString;
            this.textInputControl2.Value = "";
            this.textInputControl2.ValueText = "";
            // 
            // textInputControl1
            // 
            this.textInputControl1.Document = null;
            this.textInputControl1.Edit1Enable = false;
            this.textInputControl1.Edit2Enable = false;
            this.textInputControl1.Edit2Size = new System.Drawing.Size(133, 22);
            this.textInputControl1.Edit2Text = "";
            this.textInputControl1.Fields = null;
            this.textInputControl1.Location = new System.Drawing.Point(236, 33);
            this.textInputControl1.MainView = null;
            this.textInputControl1.MaxLength = 0;
            this.textInputControl1.Name = "textInputControl1";
            this.textInputControl1.ReadOnly = false;
            this.textInputControl1.Size = new System.Drawing.Size(187, 22);
            this.textInputControl1.TabIndex = 23;
            this.textInputControl1.Tag = "1";
            this.textInputControl1.Typ = Pity.Controls.ValueType.TPesel;
            this.textInputControl1.Value = "";
            this.textInputControl1.ValueText = "";
            // 
            // DzieciControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkInputControl14);
            this.Controls.Add(this.checkInputControl15);
            this.Controls.Add(this.checkInputControl16);
            this.Controls.Add(this.checkInputControl17);
            this.Controls.Add(this.checkInputControl18);
            this.Controls.Add(this.checkInputControl19);
            this.Controls.Add(this.checkInputControl20);
            this.Controls.Add(this.checkInputControl21);
            this.Controls.Add(this.checkInputControl22);
            this.Controls.Add(this.checkInputControl23);
            this.Controls.Add(this.checkInputControl24);
            this.Controls.Add(this.checkInputControl25);
            this.Controls.Add(this.checkInputControl26);
            this.Controls.Add(this.checkInputControl13);
            this.Controls.Add(this.checkInputControl12);
            this.Controls.Add(this.checkInputControl11);
            this.Controls.Add(this.checkInputControl10);
            this.Controls.Add(this.checkInputControl9);
            this.Controls.Add(this.checkInputControl8);
            this.Controls.Add(this.checkInputControl7);
            this.Controls.Add(this.checkInputControl6);
            this.Controls.Add(this.checkInputControl5);
            this.Controls.Add(this.checkInputControl4);
            this.Controls.Add(this.checkInputControl3);
            this.Controls.Add(this.checkInputControl2);
            this.Controls.Add(this.checkInputControl1);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.textInputControl4);
            this.Controls.Add(this.textInputControl3);
            this.Controls.Add(this.textInputControl2);
            this.Controls.Add(this.textInputControl1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl10);
            this.Name = "DzieciControl";
            this.Size = new System.Drawing.Size(720, 289);
            this.Click += new System.EventHandler(this.DzieciControl_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Both loops run the same steps. A field name that binds nowhere, or a Tag that no name
        /// reaches, leaves that control with its designer defaults.
        /// </summary>
        public void Create(Document document)
        {
            String code = String.Empty;

            BaseInputControl inputControl;
            PageField field;
            Boolean enabled;
            foreach (String fieldName in this.FieldsPodatnik)
            {
                // For example, a name whose text after the third character is "5.3" selects the
                // month III box in the left grid. A name shorter than three characters makes
                // Substring throw.
                code = fieldName.Substring(3);

                // GetControlByTag returns null when no Tag matches, so the next line then throws a
                // NullReferenceException.
                inputControl = (BaseInputControl)GetControlByTag(code);
                inputControl.Document = document;
                inputControl.Fields = new String[] { fieldName };
                // Replaces the designer name with the field name, so later lookups by Name use
                // field names.
                inputControl.Name = fieldName;
                inputControl.MainView = this.MainView;

                field = document.GetField(fieldName);
                // If the document has no such field, the control stays enabled and keeps MaxLength
                // 0.
                if (field != null)
                {
                    // The control is disabled only when the attribute is exactly ReadOnly or
                    // exactly ReadOnly|NotRequired; any other combination of flags enables it.
                    enabled = false;
                    if (field.Attribute == Field.FieldAttribute.ReadOnly)
                    {
                        enabled = false;
                    }
                    else if (field.Attribute == (Field.FieldAttribute.ReadOnly | Field.FieldAttribute.NotRequired))
                    {
                        enabled = false;
                    }
                    else
                    {
                        enabled = true;
                    }
                    inputControl.Enabled = enabled;
                    // This is an exact type comparison, so a subclass of TextInputControl would
                    // not receive MaxLength.
                    if (inputControl.GetType() == typeof(TextInputControl))
                    {
                        ((TextInputControl)inputControl).MaxLength = field.MaxLength;
                    }
                }
            }

            // Repeats the taxpayer steps for the spouse list; the same tag lookup reaches the
            // right-hand grid.
            foreach (String fieldName in this.FieldsMalzonek)
            {
                code = fieldName.Substring(3);

                inputControl = (BaseInputControl)GetControlByTag(code);
                inputControl.Document = document;
                inputControl.Fields = new String[] { fieldName };
                inputControl.Name = fieldName;
                inputControl.MainView = this.MainView;

                field = document.GetField(fieldName);
                if (field != null)
                {
                    enabled = false;
                    if (field.Attribute == Field.FieldAttribute.ReadOnly)
                    {
                        enabled = false;
                    }
                    else if (field.Attribute == (Field.FieldAttribute.ReadOnly | Field.FieldAttribute.NotRequired))
                    {
                        enabled = false;
                    }
                    else
                    {
                        enabled = true;
                    }
                    inputControl.Enabled = enabled;
                    if (inputControl.GetType() == typeof(TextInputControl))
                    {
                        ((TextInputControl)inputControl).MaxLength = field.MaxLength;
                    }
                }
            }
        }

        /// <summary>
        /// Scans only direct children, in the order they were added, and returns the first control
        /// whose Tag converts to the same string. Controls without a Tag, such as the labels, are
        /// skipped, and the method returns null when nothing matches.
        /// </summary>
        private Control GetControlByTag(object tag)
        {
            Control controlFound = null;
            foreach (Control c in this.Controls)
            {
                if (c.Tag != null && Convert.ToString(c.Tag) == Convert.ToString(tag))
                {
                    controlFound = c;
                    break;
                }
            }
            return controlFound;
        }

        /// <summary>
        /// Clicking empty space on this control selects the parent container.
        /// </summary>
        private void DzieciControl_Click(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Parent.Select();
            }
        }
    }
}
