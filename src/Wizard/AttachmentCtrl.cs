/*
 * A wizard panel where the user chooses how many of each attachment type to add. Each type gets a
 * NumericUpDown and a labelled box with a tooltip, laid out in one column or in a taxpayer column
 * and a spouse column. Each spinner's Name encodes its type and taxpayer flag as "Type;bool", and
 * that name is the only link between a spinner and what it counts. GetAttachmentInfo parses the
 * name back, and SetAttachmentInfo rebuilds it to find the spinner to update. Clear hides the
 * control and AddChild shows it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard
{
    public class AttachmentCtrl : UserControl
    {
        /// <summary>
        /// This container owns the tooltip, which is created with it, and Dispose releases the
        /// tooltip through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel m_panel;
        private Label label;
        private ToolTip m_toolTip;
        private PictureBox pictureBox1;

        public AttachmentCtrl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In this layout the orange strip sits just above the caption label, and the rows added at
        /// run time go into m_panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panel = new Panel();
            this.label = new Label();
            this.m_toolTip = new ToolTip(this.components);
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel
            // 
            this.m_panel.Location = new Point(26, 26);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new Size(443, 58);
            this.m_panel.TabIndex = 6;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(238)));
            this.label.Location = new Point(23, 10);
            this.label.Name = "label";
            this.label.Size = new Size(60, 13);
            this.label.TabIndex = 5;
            this.label.Text = "Załączniki:";
            // 
            // m_toolTip
            // 
            this.m_toolTip.IsBalloon = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Orange;
            this.pictureBox1.Location = new Point(19, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(91, 3);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // AttachmentCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.label);
            this.Name = "AttachmentCtrl";
            this.Size = new Size(497, 88);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void Add(Control c)
        {
            m_panel.Controls.Add(c);
        }

        public void Clear()
        {
            // The control stays hidden until one of the AddChild overloads fills the panel again.
            this.Visible = false;
            m_panel.Controls.Clear();
        }

        /// <summary>
        /// In the two-column layout, row 0 of each column holds a header, so type rows start at row
        /// 1. The taxpayer column is column 0 with flag true and the spouse column is column 1 with
        /// flag false, so every type gets two spinners with distinct names.
        /// </summary>
        public void AddChild(Pity.DocType[] types)
        {
            int row = 0;
            int spouseRow = 0;
            Clear();
            this.Visible = true;
            Label header;
            header = new Label();
            header.Location = new Point(10, 10 + row++ * 30);
            header.Size = new Size(100, 20);
            header.Text = "Podatnika:";
            Add(header);

            header = new Label();
            header.Location = new Point(210, 10 + spouseRow++ * 30);
            header.Size = new Size(100, 20);
            header.Text = "Małżonka:";
            Add(header);
            foreach (Pity.DocType type in types)
            {
                AddChild(ref row, 0, true, type);
                AddChild(ref spouseRow, 1, false, type);
            }
        }

        /// <summary>
        /// The single-column layout has no header, and all spinners carry the same bPodatnik flag.
        /// </summary>
        public void AddChild(bool bPodatnik, Pity.DocType[] types)
        {
            int row = 0;
            Clear();
            this.Visible = true;
            foreach (Pity.DocType type in types)
            {
                AddChild(ref row, 0, bPodatnik, type);
            }
        }

        /// <summary>
        /// Only spinners are read; the exact type check skips labels. A name such as
        /// "PIT_B_Document;True" splits at the first ';' into the enum name and the flag, so a
        /// count of 2 gives {PIT_B_Document, true, 2}.
        /// </summary>
        public List<AttachmentInfo> GetAttachmentInfo()
        {
            List<AttachmentInfo> list = new List<AttachmentInfo>();
            foreach (Control c in m_panel.Controls)
            {
                if (c.GetType() == typeof(NumericUpDown))
                {
                    NumericUpDown numeric = (NumericUpDown)c;
                    string name = c.Name;
                    int separator = name.IndexOf(';');
                    string typeName = name.Substring(0, separator);
                    string podatnik = name.Substring(separator + 1);

                    AttachmentInfo info = new AttachmentInfo();
                    info.bPodatnik = bool.Parse(podatnik);
                    info.eAttachmentType = (Pity.DocType)Enum.Parse(typeof(Pity.DocType), typeName);
                    info.iCount = Convert.ToInt32(numeric.Value);
                    list.Add(info);
                }
            }
            return list;
        }

        public void SetAttachmentInfo(List<AttachmentInfo> info)
        {
            foreach (AttachmentInfo ai in info)
            {
                // The key is built the same way as in AddChild, and bool formats as "True" or
                // "False" in both places, so the names match. SetAttachmentCount ignores types
                // that have no spinner.
                SetAttachmentCount(string.Format("{0};{1}", ai.eAttachmentType.ToString(), ai.bPodatnik.ToString()), ai.iCount);
            }
        }

        /// <summary>
        /// Returns 0 when no spinner has that name.
        /// </summary>
        private int GetAttachmentCount(string name)
        {
            int count = 0;
            Control c = m_panel.Controls[name];
            if (c != null)
            {
                NumericUpDown numeric = (NumericUpDown)c;
                count = Convert.ToInt32(numeric.Value);
            }
            return count;
        }

        private void SetAttachmentCount(string name, int count)
        {
            Control c = m_panel.Controls[name];
            if (c != null)
            {
                NumericUpDown numeric = (NumericUpDown)c;
                // NumericUpDown throws when given a value outside its Minimum..Maximum range, for
                // example a count of 2 for PIT-D, whose maximum is 1.
                numeric.Value = count;
            }
        }

        private void AddChild(ref int row, int iColumn, bool bPodatnik, Pity.DocType t)
        {
            NumericUpDown numeric = new NumericUpDown();
            Label lbl = new Label();
            lbl.AutoSize = false;
            lbl.Size = new Size(100, 20);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.BackColor = Color.AliceBlue;
            lbl.BorderStyle = BorderStyle.Fixed3D;
            // Labels are named by row and column; only spinners are looked up by name.
            lbl.Name = string.Format("label{0}{1}", row, iColumn);

            numeric.Name = string.Format("{0};{1}", t.ToString(), bPodatnik);
            // Each spinner starts at 1 with NumericUpDown's default limits, except PIT-D, which is
            // capped at 1, and PIT-M, which is capped at 2.
            numeric.Value = 1;
            if (t == Pity.DocType.PIT_D_Document)
            {
                numeric.Maximum = 1;
            }
            if (t == Pity.DocType.PIT_M_Document)
            {
                numeric.Maximum = 2;
            }
            // Rows are 30 pixels apart and columns 200 pixels apart, with the spinner at x 30 and
            // its label at x 75 within the column. For example, spouse row 2 puts the label at
            // (275, 60).
            numeric.Location = new Point(30 + 200 * iColumn, row * 30);
            lbl.Location = new Point(75 + 200 * iColumn, row * 30);
            numeric.Size = new Size(40, 20);
            lbl.Text = Pity.DocName.GetFriendlyName(t);

            m_panel.Controls.Add(numeric);
            m_panel.Controls.Add(lbl);
            m_toolTip.SetToolTip(lbl, GetDescription(t));
            // The caller's row counter advances so the next type lands on the following row.
            row = row + 1;
        }

        /// <summary>
        /// Types not listed here get an empty tooltip text.
        /// </summary>
        private string GetDescription(Pity.DocType type)
        {
            string description = "";
            switch (type)
            {
                case Pity.DocType.PIT_O_Document:
                    description = "Odliczenie darowizn, wydatków rehabilitacyjnych, ulgi na dzieci itp.";
                    break;
                case Pity.DocType.PIT_D_Document:
                    description = "Odliczenia wydatków mieszkaniowych";
                    break;
                case Pity.DocType.PIT_2K_Document:
                    description = "Pierwsze odliczenie z tytułu spłaty odsetek od kredytu (pożyczki) na cele mieszkaniowe (składane wraz z zał. PIT-D)";
                    break;
                case Pity.DocType.PIT_28A_Document:
                    description = "Działalność prowadzona osobiście lub przychody z najmu";
                    break;
                case Pity.DocType.PIT_28B_Document:
                    description = "Działalność prowadzona w formie spółki";
                    break;
                case Pity.DocType.PIT_B_Document:
                    description = "Dochody uzyskiwane z działalności gospodarczej";
                    break;
                case Pity.DocType.PIT_Z_Document:
                    description = "Dodatkowa informacja o działalności objętej zwolnieniem (składany wraz z zał. PIT-B)";
                    break;
                case Pity.DocType.PIT_ZG_Document:
                    description = "Dochody z zagranicy";
                    break;
                case Pity.DocType.PIT_SSER_Document:
                    description = "Dochody uzyskiwane na terenie specjalnej strefy ekonomicznej";
                    break;
                case Pity.DocType.PIT_M_Document:
                    description = "Dochody małoletnich dzieci podlegające rozliczeniu z dochodami rodziców";
                    break;
            }
            return description;
        }
    }
}
