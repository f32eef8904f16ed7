/*
 * Sends the declarations held by a Documents object to the tax gateway, either with a qualified
 * signature or unsigned with last year's amount, through an eSender, then fetches each official
 * receipt (UPO). It keeps a history of sent declarations in a typed DataSet that is read from
 * eDeklaracje.xml on opening and written back on closing. Send and fetch clicks attach exactly one
 * DoWork handler to a single BackgroundWorker, disable controls and start an animation, and the
 * completion handler restores them and shows the result text. eSender reports back through the
 * IEdekGui methods, which hop to the UI thread and insert or update rows keyed by reference
 * number. The current row's receipt XML can be printed or previewed over a PDF template, and
 * Documents must be set before any send or enable path reads m_documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pity;
using edek;
using Pity.eDek;
using Pity.Dialogs;
using System.Threading;
using System.Xml;
using Pity.Controls;
using DevExpress.XtraEditors;

namespace Pity.Dialogs
{
    /// <summary>
    /// Klasa interfejsu do wysyłania deklaracji elektronicznych
    /// </summary>
    public class EdekDialog : DevExpress.XtraEditors.XtraForm, IEdekGui
    {
        #region Delegates clasess
        /// <summary>
        /// Delegate signatures used to re-invoke the IEdekGui callbacks on the UI thread when
        /// eSender calls them from the worker thread.
        /// </summary>
        public delegate void SetString(string message);
        public delegate void Event();
        public delegate void DisplayResultDelegate(string refId, string msg, int code, string edekFile, string upoFile);
        #endregion
        /// <summary>
        /// Komponent sluzacy do wysylania deklaracji
        /// </summary>
        eSender m_edekSender;
        private string NazwaPodmiotu = "Ministerstwo Finansów";
        /// <summary>
        /// Receipt fields: GetPrintData fills them from the current row's UPO XML, and
        /// document_PrintPage draws each one at a fixed position. They keep their values between
        /// prints, and Nip2 is only overwritten when the file contains an NIP2 element.
        /// </summary>
        private string NumerReferencyjny = String.Empty;
        private string SkrotDokumentu = String.Empty;
        private string SkrotZlozonejStruktury = String.Empty;
        private string NazwaStrukturyLogicznej = String.Empty;
        private string DataWplyniecia = String.Empty;
        private string StempelCzasu = String.Empty;
        private string Nip1 = String.Empty;
        private string Nip2 = String.Empty;
        /// <summary>
        /// Obiekt zawierajacy kolejki plikow do wyslania
        /// </summary>
        Documents m_documents;
        /// <summary>
        /// Wysylanie podpisanych dokumentów
        /// </summary>
        private bool sendsigned = false;
        /// <summary>
        /// Stan przycisku wysyłania bez podpisu przywracany po zakończeniu operacji
        /// </summary>
        private bool sendUnsignedEnabled = false;

        /// <summary>
        /// A new PrintDocument is built on each print or preview click, and its PrintPage handler
        /// reads the receipt fields above.
        /// </summary>
        private System.Drawing.Printing.PrintDocument document;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonSendEdek;
        private Pity.eDek.DataSetEdek dataSetEdek;
        private System.Windows.Forms.BindingSource deklaracjeBindingSource;
        private AxMSComCtl2.AxAnimation axAnimation;
        private System.Windows.Forms.Label m_labelProgress;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridView deklaracjeDataGridView;
        private System.Windows.Forms.BindingNavigator deklaracjeBindingNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton bindingNavigatorViewItem;
        private System.Windows.Forms.Panel panelGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpoPdf;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetUpo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_labelEdekTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpoVerify;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolTip toolTip;
        private Pity.TransparentPictureBox pictureBox;
        private System.Windows.Forms.ErrorProvider m_err;
        private Pity.Controls.NumericTextBox currencyControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn refIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultDescDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UpoDate;
        private System.Windows.Forms.DataGridViewImageColumn ResultCode;
        private Pity.Controls.HeaderGroupBox headerGroupBox1;
        private System.Windows.Forms.Button buttonSendSignEdek;
        private Pity.Controls.HeaderGroupBox headerGroupBox2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source, navigator, image list, tooltip and error
            // provider created with it in InitializeComponent, so disposing it releases them
            // together.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdekDialog));
            this.m_labelProgress = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.deklaracjeDataGridView = new System.Windows.Forms.DataGridView();
            this.refIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDescDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UpoDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResultCode = new System.Windows.Forms.DataGridViewImageColumn();
            this.deklaracjeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSetEdek = new Pity.eDek.DataSetEdek();
            this.deklaracjeBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorViewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGetUpo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpoPdf = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpoVerify = new System.Windows.Forms.ToolStripButton();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_labelEdekTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.axAnimation = new AxMSComCtl2.AxAnimation();
            this.m_err = new System.Windows.Forms.ErrorProvider(this.components);
            this.headerGroupBox2 = new Pity.Controls.HeaderGroupBox();
            this.buttonSendEdek = new System.Windows.Forms.Button();
            this.currencyControl = new Pity.Controls.NumericTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox = new Pity.TransparentPictureBox();
            this.headerGroupBox1 = new Pity.Controls.HeaderGroupBox();
            this.buttonSendSignEdek = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEdek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeBindingNavigator)).BeginInit();
            this.deklaracjeBindingNavigator.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAnimation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_err)).BeginInit();
            this.headerGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.headerGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelProgress
            // 
            this.m_labelProgress.AutoSize = true;
            this.m_labelProgress.Location = new System.Drawing.Point(12, 432);
            this.m_labelProgress.Name = "m_labelProgress";
            this.m_labelProgress.Size = new System.Drawing.Size(78, 13);
            this.m_labelProgress.TabIndex = 5;
            this.m_labelProgress.Text = "Oczekiwanie...";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // deklaracjeDataGridView
            // 
            this.deklaracjeDataGridView.AllowUserToAddRows = false;
            this.deklaracjeDataGridView.AllowUserToDeleteRows = false;
            this.deklaracjeDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.deklaracjeDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.deklaracjeDataGridView.AutoGenerateColumns = false;
            this.deklaracjeDataGridView.BackgroundColor = System.Drawing.Color.MintCream;
            this.deklaracjeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deklaracjeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.refIdDataGridViewTextBoxColumn,
            this.DocTitle,
            this.resultDescDataGridViewTextBoxColumn,
            this.UpoDate,
            this.ResultCode});
            this.deklaracjeDataGridView.DataSource = this.deklaracjeBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.deklaracjeDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.deklaracjeDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deklaracjeDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.deklaracjeDataGridView.Location = new System.Drawing.Point(0, 25);
            this.deklaracjeDataGridView.MultiSelect = false;
            this.deklaracjeDataGridView.Name = "deklaracjeDataGridView";
            this.deklaracjeDataGridView.ReadOnly = true;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.deklaracjeDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.deklaracjeDataGridView.RowHeadersVisible = false;
            this.deklaracjeDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.deklaracjeDataGridView.Size = new System.Drawing.Size(770, 176);
            this.deklaracjeDataGridView.TabIndex = 7;
            this.deklaracjeDataGridView.DoubleClick += new System.EventHandler(this.deklaracjeDataGridView_DoubleClick);
            this.deklaracjeDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.deklaracjeDataGridView_CellFormatting);
            // 
            // refIdDataGridViewTextBoxColumn
            // 
            this.refIdDataGridViewTextBoxColumn.DataPropertyName = "RefId";
            this.refIdDataGridViewTextBoxColumn.HeaderText = "Numer referencyjny";
            this.refIdDataGridViewTextBoxColumn.Name = "refIdDataGridViewTextBoxColumn";
            this.refIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.refIdDataGridViewTextBoxColumn.Width = 200;
            // 
            // DocTitle
            // 
            this.DocTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DocTitle.DataPropertyName = "DocTitle";
            this.DocTitle.HeaderText = "Nazwa zestawu";
            this.DocTitle.Name = "DocTitle";
            this.DocTitle.ReadOnly = true;
            // 
            // resultDescDataGridViewTextBoxColumn
            // 
            this.resultDescDataGridViewTextBoxColumn.DataPropertyName = "ResultDesc";
            this.resultDescDataGridViewTextBoxColumn.HeaderText = "Opis statusu";
            this.resultDescDataGridViewTextBoxColumn.Name = "resultDescDataGridViewTextBoxColumn";
            this.resultDescDataGridViewTextBoxColumn.ReadOnly = true;
            this.resultDescDataGridViewTextBoxColumn.Width = 247;
            // 
            // UpoDate
            // 
            this.UpoDate.DataPropertyName = "UpoDate";
            this.UpoDate.HeaderText = "Data UPO";
            this.UpoDate.Name = "UpoDate";
            this.UpoDate.ReadOnly = true;
            this.UpoDate.Width = 85;
            // 
            // ResultCode
            // 
            this.ResultCode.Description = "Wynik operacji wysyłania deklaracji";
            this.ResultCode.HeaderText = "";
            this.ResultCode.Name = "ResultCode";
            this.ResultCode.ReadOnly = true;
            this.ResultCode.Width = 27;
            // 
            // deklaracjeBindingSource
            // 
            this.deklaracjeBindingSource.DataMember = "Deklaracje";
            this.deklaracjeBindingSource.DataSource = this.dataSetEdek;
            this.deklaracjeBindingSource.CurrentChanged += new System.EventHandler(this.BindingSource_CurrentChanged);
            // 
            // dataSetEdek
            // 
            this.dataSetEdek.DataSetName = "DataSetEdek";
            this.dataSetEdek.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // deklaracjeBindingNavigator
            // 
            this.deklaracjeBindingNavigator.AddNewItem = null;
            this.deklaracjeBindingNavigator.BindingSource = this.deklaracjeBindingSource;
            this.deklaracjeBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.deklaracjeBindingNavigator.CountItemFormat = "z {0}";
            this.deklaracjeBindingNavigator.DeleteItem = null;
            this.deklaracjeBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorViewItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripButtonGetUpo,
            this.toolStripButtonUpoPdf,
            this.toolStripButtonUpoVerify});
            this.deklaracjeBindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.deklaracjeBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.deklaracjeBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.deklaracjeBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.deklaracjeBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.deklaracjeBindingNavigator.Name = "deklaracjeBindingNavigator";
            this.deklaracjeBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.deklaracjeBindingNavigator.Size = new System.Drawing.Size(770, 25);
            this.deklaracjeBindingNavigator.TabIndex = 6;
            this.deklaracjeBindingNavigator.Text = "bindingNavigator1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(31, 22);
            this.bindingNavigatorCountItem.Text = "z {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Liczba wszystkich";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem.Text = "Pierwszy";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem.Text = "Poprzedni";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 21);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktualna pozycja";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem.Text = "Następny";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Ostatni";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorViewItem
            // 
            this.bindingNavigatorViewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorViewItem.Enabled = false;
            this.bindingNavigatorViewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorViewItem.Image")));
            this.bindingNavigatorViewItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bindingNavigatorViewItem.Name = "bindingNavigatorViewItem";
            this.bindingNavigatorViewItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorViewItem.Text = "Podgląd";
            this.bindingNavigatorViewItem.Click += new System.EventHandler(this.bindingNavigatorViewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Enabled = false;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorDeleteItem.Text = "Usuń";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // toolStripButtonGetUpo
            // 
            this.toolStripButtonGetUpo.Enabled = false;
            this.toolStripButtonGetUpo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetUpo.Image")));
            this.toolStripButtonGetUpo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGetUpo.Name = "toolStripButtonGetUpo";
            this.toolStripButtonGetUpo.Size = new System.Drawing.Size(86, 22);
            this.toolStripButtonGetUpo.Text = "Pobierz UPO";
            this.toolStripButtonGetUpo.Click += new System.EventHandler(this.toolStripButtonGetUpo_Click);
            // 
            // toolStripButtonUpoPdf
            // 
            this.toolStripButtonUpoPdf.Enabled = false;
            this.toolStripButtonUpoPdf.Image = global::Pity.Properties.Resources.print;
            this.toolStripButtonUpoPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpoPdf.Name = "toolStripButtonUpoPdf";
            this.toolStripButtonUpoPdf.Size = new System.Drawing.Size(88, 22);
            this.toolStripButtonUpoPdf.Text = "Wydruk UPO";
            this.toolStripButtonUpoPdf.ToolTipText = "Wydruk urzędowego potwierdzenia odbioru z Ministerstwa Finansów.\\nWymagany Acroba" +
                "r Reader.\\nUżyj klawiszy Ctrl+V aby wkleić numer referencyjny.";
            this.toolStripButtonUpoPdf.Click += new System.EventHandler(this.toolStripButtonUpoPdf_Click);
            // 
            // toolStripButtonUpoVerify
            // 
            this.toolStripButtonUpoVerify.Enabled = false;
            this.toolStripButtonUpoVerify.Image = global::Pity.Properties.Resources._btnZoom_Image;
            this.toolStripButtonUpoVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpoVerify.Name = "toolStripButtonUpoVerify";
            this.toolStripButtonUpoVerify.Size = new System.Drawing.Size(89, 22);
            this.toolStripButtonUpoVerify.Text = "Podgląd UPO";
            this.toolStripButtonUpoVerify.Click += new System.EventHandler(this.toolStripButtonUpoVerify_Click);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.deklaracjeDataGridView);
            this.panelGrid.Controls.Add(this.deklaracjeBindingNavigator);
            this.panelGrid.Location = new System.Drawing.Point(12, 218);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(770, 201);
            this.panelGrid.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Nazwa zestawu:";
            // 
            // m_labelEdekTitle
            // 
            this.m_labelEdekTitle.AutoSize = true;
            this.m_labelEdekTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_labelEdekTitle.Location = new System.Drawing.Point(105, 33);
            this.m_labelEdekTitle.Name = "m_labelEdekTitle";
            this.m_labelEdekTitle.Size = new System.Drawing.Size(83, 13);
            this.m_labelEdekTitle.TabIndex = 12;
            this.m_labelEdekTitle.Text = "Brak zestawu";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.MintCream;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(770, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "Deklaracja do wysłania:";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.MintCream;
            this.label4.Location = new System.Drawing.Point(12, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(770, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Deklaracje wysłane:";
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_imageList.Images.AddRange(new System.Drawing.Image[] { System.Drawing.SystemIcons.Error.ToBitmap(), System.Drawing.SystemIcons.Information.ToBitmap(), System.Drawing.SystemIcons.Shield.ToBitmap() });
            this.m_imageList.Images.SetKeyName(0, "CriticalError_16.PNG");
            this.m_imageList.Images.SetKeyName(1, "1.png");
            this.m_imageList.Images.SetKeyName(2, "2.png");
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 25000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // axAnimation
            // 
            this.axAnimation.Location = new System.Drawing.Point(12, 456);
            this.axAnimation.Name = "axAnimation";
            this.axAnimation.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAnimation.OcxState")));
            this.axAnimation.Size = new System.Drawing.Size(76, 38);
            this.axAnimation.TabIndex = 4;
            // 
            // m_err
            // 
            this.m_err.ContainerControl = this;
            // 
            // headerGroupBox2
            // 
            this.headerGroupBox2.Controls.Add(this.buttonSendEdek);
            this.headerGroupBox2.Controls.Add(this.currencyControl);
            this.headerGroupBox2.Controls.Add(this.label1);
            this.headerGroupBox2.Controls.Add(this.pictureBox);
            this.headerGroupBox2.Location = new System.Drawing.Point(12, 118);
            this.headerGroupBox2.Name = "headerGroupBox2";
            this.headerGroupBox2.Size = new System.Drawing.Size(770, 54);
            this.headerGroupBox2.TabIndex = 22;
            this.headerGroupBox2.TabStop = false;
            this.headerGroupBox2.Text = "Wyślij bez podpisu kwalifikowanego";
            // 
            // buttonSendEdek
            // 
            this.buttonSendEdek.Enabled = false;
            this.buttonSendEdek.Location = new System.Drawing.Point(0, 23);
            this.buttonSendEdek.Name = "buttonSendEdek";
            this.buttonSendEdek.Size = new System.Drawing.Size(119, 23);
            this.buttonSendEdek.TabIndex = 0;
            this.buttonSendEdek.Text = "Wyślij";
            this.buttonSendEdek.UseVisualStyleBackColor = true;
            this.buttonSendEdek.Click += new System.EventHandler(this.buttonSendEdek_Click);
            // 
            // currencyControl
            // 
            this.currencyControl.Location = new System.Drawing.Point(322, 25);
            this.currencyControl.Name = "currencyControl";
            this.currencyControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.currencyControl.Size = new System.Drawing.Size(100, 21);
            this.currencyControl.TabIndex = 19;
            this.toolTip.SetToolTip(this.currencyControl, resources.GetString("currencyControl.ToolTip"));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(145, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Kwota z zeszłorocznego zeznania:";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(423, 27);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(15, 15);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 17;
            this.pictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
            // 
            // headerGroupBox1
            // 
            this.headerGroupBox1.Controls.Add(this.buttonSendSignEdek);
            this.headerGroupBox1.Location = new System.Drawing.Point(12, 58);
            this.headerGroupBox1.Name = "headerGroupBox1";
            this.headerGroupBox1.Size = new System.Drawing.Size(770, 54);
            this.headerGroupBox1.TabIndex = 21;
            this.headerGroupBox1.TabStop = false;
            this.headerGroupBox1.Text = "Wyślij z podpisem kwalifikowanym";
            // 
            // buttonSendSignEdek
            // 
            this.buttonSendSignEdek.Enabled = false;
            this.buttonSendSignEdek.Location = new System.Drawing.Point(0, 22);
            this.buttonSendSignEdek.Name = "buttonSendSignEdek";
            this.buttonSendSignEdek.Size = new System.Drawing.Size(119, 23);
            this.buttonSendSignEdek.TabIndex = 20;
            this.buttonSendSignEdek.Text = "Wyślij";
            this.buttonSendSignEdek.UseVisualStyleBackColor = true;
            this.buttonSendSignEdek.Click += new System.EventHandler(this.buttonSendSignEdek_Click);
            // 
            // EdekDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 540);
            this.Controls.Add(this.headerGroupBox2);
            this.Controls.Add(this.headerGroupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_labelEdekTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.m_labelProgress);
            this.Controls.Add(this.axAnimation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EdekDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "e-Deklaracje";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EdekDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEdek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deklaracjeBindingNavigator)).EndInit();
            this.deklaracjeBindingNavigator.ResumeLayout(false);
            this.deklaracjeBindingNavigator.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.panelGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axAnimation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_err)).EndInit();
            this.headerGroupBox2.ResumeLayout(false);
            this.headerGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.headerGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Message bar
        
        /// <summary>
        /// Dokumenty do wysłania
        /// </summary>
        public Documents Documents
        {
            // Returns the Documents object that the send and fetch paths hand to eSender.
            get
            {
                return m_documents;
            }
            set
            {
                // The value must not be null, because the next line calls GetDeklaracjaTitle on
                // it. With zero items the send buttons keep their current state, which starts out
                // disabled from the designer.
                m_documents = value;
                m_labelEdekTitle.Text = m_documents.GetDeklaracjaTitle();
                if (m_documents.DocItems.Count > 0)
                {
                    buttonSendEdek.Enabled = true;
                    buttonSendSignEdek.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Blokuje wysyłanie deklaracji bez podpisu elektronicznego
        /// </summary>
        public bool SendUnsignEnabled
        {
            // Sets the unsigned button directly, regardless of item count. The value is captured
            // into sendUnsignedEnabled at the next send or fetch click, so it survives the
            // completion handler.
            set
            {
                buttonSendEdek.Enabled = value;
            }
        }

        /// <summary>
        /// Tylko deklaracje z podpisem
        /// </summary>
        public bool OnlySigned
        {
            set
            {
                // This reads m_documents, so Documents must be set first. When there are no items
                // the button is left unchanged.
                if (m_documents.DocItems.Count > 0)
                    buttonSendEdek.Enabled = value;
            }
        }

        /// <summary>
        /// Blokuje przyciski w oknie, uniemożliwiając wysyłanie deklaracji,
        /// pobieranie UPO oraz usuwanie zdarzeń z listy
        /// </summary>
        /// <param name="enable">
        /// true - włącza
        /// false - wyłącza
        /// </param>
        private void EnableControls(bool enable, int signed)
        {
            // The selector picks which send button follows enable: 1 the unsigned button, 2 the
            // signed button, 0 both. Buttons change only when there are documents, and any other
            // selector value touches neither.
            if (signed == 1 && m_documents.DocItems.Count > 0)
                buttonSendEdek.Enabled = enable;

            if (signed == 2 && m_documents.DocItems.Count > 0)
                buttonSendSignEdek.Enabled = enable;

            if (signed == 0 && m_documents.DocItems.Count > 0)
            {
                buttonSendSignEdek.Enabled = enable;
                buttonSendEdek.Enabled = enable;
            }

            // The grid panel always follows enable. Disabling it also blocks the navigator's view,
            // delete and UPO buttons, which sit inside it.
            panelGrid.Enabled = enable;
        }

        #endregion

        /// <summary>
        /// Inicjacja okna
        /// </summary>
        public EdekDialog()
        {
            // Must run first, so that the image list, columns and worker exist before they are
            // used below.
            InitializeComponent();

            // Default image for the ResultCode column. The CellFormatting handler replaces it row
            // by row.
            ResultCode.Image = m_imageList.Images[0];
            // eSender receives this form as its IEdekGui, so its progress messages and results
            // come back through DisplayResult, Progress, DoAvi and DoneAvi.
            m_edekSender = new eSender(this);

            if (Pity.Properties.Settings.Default.TestGate)
            {
                CommonComponents.CommonDialogs.MessageBoxInfo(String.Format("Wysyłka realizowana jest na bramkę testową:\n{0}", Pity.Properties.Settings.Default.TestGate_URL));
            }
            
            try
            {
                // A read failure is shown in a message box, and the dialog still opens with
                // whatever the dataset holds. The same file is written back in
                // EdekDialog_FormClosing.
                DataSetFile.ReadData(dataSetEdek, "eDeklaracje.xml");
            }
            catch (Exception e)
            {
                CommonComponents.CommonDialogs.MessageBoxError(e.Message);
            }
        }

        #region Buttons actions

        /// <summary>
        /// Wysyła deklarację z podpisem kwalifikowanym do serwera Ministerstwa Finansów
        /// </summary>
        private void buttonSendSignEdek_Click(object sender, EventArgs e)
        {
            // IsBusy prevents a second start while a send or fetch is running, because
            // RunWorkerAsync throws when the worker is busy.
            if (!backgroundWorker.IsBusy)
            {
                // backgroundWorker_SendDocument reads this on the worker thread to choose the
                // signed path.
                sendsigned = true;
                // Remembers the unsigned button's state before EnableControls changes it, so the
                // completion handler can put it back.
                sendUnsignedEnabled = buttonSendEdek.Enabled;
                EnableControls(false, 1);
                // Both handlers are removed before one is added, so DoWork runs exactly one
                // handler whatever the previous click attached. Removing a handler that is not
                // attached does nothing.
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_GetUpo);
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_SendDocument);
                backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_SendDocument);
                backgroundWorker.RunWorkerAsync();
                DoAvi();
                base.UseWaitCursor = true;
            }
        }

        /// <summary>
        /// Wysyła deklarację bez podpisu kwalifikowanego do serwera Ministerstwa Finansów
        /// </summary>
        private void buttonSendEdek_Click(object sender, EventArgs e)
        {
            // The unsigned path needs last year's amount. An empty box stops here, before the
            // worker or any button is touched.
            if (String.IsNullOrEmpty(currencyControl.Text))
            {
                CommonComponents.CommonDialogs.MessageBoxInfo("Należy podać kwotę z zeszłorocznego zeznania");
                return;
            }

            if (!backgroundWorker.IsBusy)
            {
                // The amount is handed to eSender on the UI thread before the worker starts
                // reading it.
                m_edekSender.Kwota = currencyControl.Value;
                sendsigned = false;
                sendUnsignedEnabled = buttonSendEdek.Enabled;
                EnableControls(false, 2);
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_GetUpo);
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_SendDocument);
                backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_SendDocument);
                backgroundWorker.RunWorkerAsync();
                DoAvi();
                base.UseWaitCursor = true;
            }
        }

        

        #endregion

        #region IEdekGui methods
        /// <summary>
        /// Wywoływana przez obiekt eSender. Wyświetla informacje z serwera
        /// o postępie w wykonywaniu operacji
        /// </summary>
        public void DisplayResult(string refId, string msg, int code, string edekFile, string upoFile)
        {
            // eSender calls this from the worker thread. Invoke re-enters on the UI thread and
            // blocks the caller until the row has been updated.
            if (InvokeRequired)
            {
                DisplayResultDelegate dgSetRes = new DisplayResultDelegate(DisplayResult);
                Invoke(dgSetRes, new object[] { refId, msg, code, edekFile, upoFile });
                return;
            }

            // BeginLoadData suspends notifications, index maintenance and constraints while the
            // row is written, and EndLoadData below turns them back on.
            dataSetEdek.Deklaracje.BeginLoadData();
            eDek.DataSetEdek.DeklaracjeRow row = dataSetEdek.Deklaracje.FindByRefId(refId);
            // A row whose receipt file already exists on disk is treated as final, so later
            // results for the same reference number are ignored.
            if (row != null && !row.IsUpoPathNull() && File.Exists(row.UpoPath))
                return;

            if (row == null)
            {
                // An unknown reference number gets a new row titled after the documents currently
                // loaded in the dialog.
                row = dataSetEdek.Deklaracje.NewDeklaracjeRow();
                dataSetEdek.Deklaracje.AddDeklaracjeRow(row);
                row.DocTitle = m_documents.GetDeklaracjaTitle();
            }

            // A null path leaves the stored path unchanged. A receipt path also stamps today's
            // date, without the time, as the receipt date.
            if (edekFile != null)
                row.EdecPath = edekFile;
            if (upoFile != null)
            {
                row.UpoPath = upoFile;
                row.UpoDate = DateTime.Now.Date;
            }
            // Code and message are overwritten on every call, so the row always shows the latest
            // status reported by eSender.
            row.RefId = refId;
            row.ResultCode = code;
            row.ResultDesc = msg;

            dataSetEdek.Deklaracje.EndLoadData();

            // Codes 200, 301 and 302 disable the unsigned send, and any other code enables it.
            // Storing the outcome in sendUnsignedEnabled makes the completion handler keep it
            // instead of restoring the state from before the click.
            switch (code)
            {
                case 200:
                case 301:
                case 302:
                    buttonSendEdek.Enabled = false;
                    break;
                default:
                    buttonSendEdek.Enabled = true;
                    break;
            }
            sendUnsignedEnabled = buttonSendEdek.Enabled;
        }

        /// <summary>
        /// Uruchamia animacje do sygnalizowania postępu w wysłaniu deklaracji na serwer
        /// </summary>
        public void DoAvi()
        {
            // The click handlers call this on the UI thread. The Invoke branch serves calls that
            // eSender makes from other threads.
            if (InvokeRequired)
            {
                Invoke(new Event(DoAvi));
                return;
            }
            // UPload.avi is looked up in the folder returned by Document.GetPathToSoftware.
            String path = Document.GetPathToSoftware();
            path = Path.Combine(path, "UPload.avi");
            axAnimation.Open(path);
            axAnimation.Visible = true;
            axAnimation.Play();         
        }

        /// <summary>
        /// Zatrzymuje animację postępu w wysłaniu deklaracji na serwer
        /// </summary>
        public void DoneAvi()
        {
            if (InvokeRequired)
            {
                Invoke(new Event(DoneAvi));
                return;
            }
            axAnimation.Stop();
            axAnimation.Visible = false;
        }

        /// <summary>
        /// Wyświetla komunikaty w dolnej lewej części okna
        /// </summary>
        public void Progress(String message)
        {
            // Invoke on the label marshals messages from the worker thread onto the UI thread,
            // where the label can be changed.
            if (m_labelProgress.InvokeRequired)
            {
                m_labelProgress.Invoke(new SetString(Progress), new object[] { message });
                return;
            }
            m_labelProgress.Text = message;
        }
        #endregion

        #region Background worker operation
        /// <summary>
        /// Runs on the worker thread. On the signed path, the receipt is fetched and eSender.Result
        /// returned only when SendSignDocument returns true; on false, e.Result stays null and the
        /// completion handler shows nothing. The unsigned path always goes on to the receipt fetch,
        /// and any exception's message becomes the result shown to the user.
        /// </summary>
        void backgroundWorker_SendDocument(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (sendsigned)
                {
                    if (m_edekSender.SendSignDocument(m_documents))
                    {
                        // Fixed five-second pause between sending and asking eSender for the
                        // receipt.
                        Thread.Sleep(5000);
                        m_edekSender.GetUop(m_documents);
                        e.Result = m_edekSender.Result;
                        return;
                    }
                }
                else
                {
                    m_edekSender.SendDocument(m_documents);
                    Thread.Sleep(5000);
                    m_edekSender.GetUop(m_documents);
                    e.Result = m_edekSender.Result;
                    return;
                }
            }
            catch (Exception er)
            {
                e.Result = er.Message;
                return;
            }
        }

        /// <summary>
        /// Runs on the worker thread after toolStripButtonGetUpo_Click has set eSender.RefId. When
        /// the documents have a default file name other than bez_nazwy, the receipt is fetched for
        /// them. Otherwise the current row's DocTitle is turned into a file name, and that name is
        /// used for the fetch.
        /// </summary>
        void backgroundWorker_GetUpo(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(m_documents.GetDefaultFileName()) &&
                    m_documents.GetDefaultFileName() != "bez_nazwy")
                {
                    m_edekSender.GetUop(m_documents);
                }
                else
                {
                    // Reads the binding source's current row from the worker thread. The grid
                    // stays disabled by EnableControls for the whole run, so the current row
                    // cannot change.
                    DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
                    DataSetEdek.DeklaracjeRow r = (DataSetEdek.DeklaracjeRow)row.Row;
                    if (r != null && !String.IsNullOrEmpty(r.DocTitle))
                    {
                        m_edekSender.GetUpo(m_documents.GetDefaultFileName(r.DocTitle));
                    }
                }
                // Whatever eSender holds after the call becomes the message. If DocTitle was
                // empty, nothing was fetched and the value already in eSender.Result is shown.
                e.Result = m_edekSender.Result;
            }
            catch (Exception er)
            {
                e.Result = er.Message;
            }

        }

        /// <summary>
        /// BackgroundWorker raises this on the UI thread it was started from, so controls can be
        /// touched directly. Every run, send or fetch, ends by re-enabling the signed send button
        /// and the grid, and restoring the unsigned send button to its remembered state.
        /// </summary>
        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.UseWaitCursor = false;
            deklaracjeDataGridView.UseWaitCursor = false;
            EnableControls(true, 2);
            // sendUnsignedEnabled may have been updated by DisplayResult during the run, so this
            // can differ from the state before the click.
            buttonSendEdek.Enabled = sendUnsignedEnabled;
            DoneAvi();
            // A null result, for example a signed send that returned false, closes the operation
            // without a message box.
            if (e.Result != null)
                CommonComponents.CommonDialogs.MessageBoxInfo("e-Deklaracje", e.Result.ToString());
        }
        #endregion

        /// <summary>
        /// Zamyka okno sprawdzajac czy nie trwa operacja wysylania.
        /// Zapisuje XMLa z DataSetem z danymi o wyslanych plikach
        /// </summary>
        private void EdekDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the worker runs, yet the history below is still written in
            // both cases.
            if (backgroundWorker.IsBusy)
            {
                e.Cancel = true;
                CommonComponents.CommonDialogs.MessageBoxInfo("e-Deklaracje", "Operacja w trakcie wykonywania - nie można zamknąć okna");
            }
            try
            {
                // The history is saved on every close attempt, so rows added or deleted in this
                // session are kept. A write failure is reported but does not stop the close.
                DataSetFile.WriteData(dataSetEdek, "eDeklaracje.xml");
            }
            catch (Exception ex)
            {
                CommonComponents.CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Runs whenever the current row changes. An empty binding source disables every row
        /// action, and one or more rows enable all five.
        /// </summary>
        private void BindingSource_CurrentChanged(object sender, EventArgs e)
        {
            bindingNavigatorDeleteItem.Enabled = deklaracjeBindingSource.Count > 0;
            bindingNavigatorViewItem.Enabled = deklaracjeBindingSource.Count > 0;
            toolStripButtonGetUpo.Enabled = deklaracjeBindingSource.Count > 0;
            toolStripButtonUpoPdf.Enabled = deklaracjeBindingSource.Count > 0;
            toolStripButtonUpoVerify.Enabled = deklaracjeBindingSource.Count > 0;
        }

        /// <summary>
        /// Opens the modal detail dialog for the current row, the same as a double click on the
        /// grid.
        /// </summary>
        private void bindingNavigatorViewItem_Click(object sender, EventArgs e)
        {
            if (deklaracjeBindingSource.Count > 0)
            {
                DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
                UpoStateDetailDialog upoDialog = new UpoStateDetailDialog();
                upoDialog.SetRow(row.Row);
                upoDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the modal detail dialog for the current row, the same as the view button.
        /// </summary>
        private void deklaracjeDataGridView_DoubleClick(object sender, EventArgs e)
        {
            if (deklaracjeBindingSource.Count > 0)
            {
                DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
                UpoStateDetailDialog upoDialog = new UpoStateDetailDialog();
                upoDialog.SetRow(row.Row);
                upoDialog.ShowDialog();
            }
        }

        /// <summary>
        /// GetPrintData fills the receipt fields first. A row without a receipt, or a receipt file
        /// with missing elements, is reported in a message and nothing is printed.
        /// </summary>
        private void toolStripButtonUpoPdf_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrintData();
            }
            catch (Exception ex)
            {
                CommonComponents.CommonDialogs.MessageBoxInfo(ex.Message);
                return;
            }

            WaitCursor.Show();

            // PrintControllerWithStatus shows a status window while pages are sent to the printer.
            document = new System.Drawing.Printing.PrintDocument();
		    document.PrintController = new PrintControllerWithStatus();
            document.DocumentName = "Potwierdzenie UPO";
            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(document_PrintPage);
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            dlg.Document = document;
            // Printing starts only when the user confirms the printer selection dialog.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                dlg.Document.Print();

        }

        private void document_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            O2S.Components.PDFRender4NET.PDFFile pdfFile = O2S.Components.PDFRender4NET.PDFFile.Open(Document.GetPathToSoftware() + "pdf\\upo.pdf");
            pdfFile.SerialNumber = "PDFRENDER4NET-SERIAL-PLACEHOLDER";
            System.Drawing.Image pageImage = pdfFile.GetPageImage(0, 200);
            System.Drawing.Font font = new System.Drawing.Font("Arial", 12, GraphicsUnit.Pixel);

            // The template at its own size in hundredths of an inch, as .NET draws a picture given only a
            // point; Mono would draw it a pixel to a unit, twice as large at 200 dpi.
            e.Graphics.DrawImage(pageImage, 0, 0, pageImage.Width * 100f / pageImage.HorizontalResolution, pageImage.Height * 100f / pageImage.VerticalResolution);
            
            // The left column sits at x 90. DataWplyniecia at x 435 and Nip2 at x 425 share a line
            // with the reference number and Nip1 respectively.
            e.Graphics.DrawString(NumerReferencyjny, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f,294f));
            e.Graphics.DrawString(DataWplyniecia, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(435f,294f));
            e.Graphics.DrawString(SkrotDokumentu, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f,329f));
            e.Graphics.DrawString(SkrotZlozonejStruktury, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f, 367f));
            e.Graphics.DrawString(NazwaStrukturyLogicznej, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f, 405f));
            e.Graphics.DrawString(Nip1, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f, 442f));
            e.Graphics.DrawString(Nip2, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(425f, 442f));
            e.Graphics.DrawString(StempelCzasu, font, System.Drawing.Brushes.Black, new System.Drawing.PointF(90f, 516f));
            e.Graphics.DrawString(DateTime.Now.ToString(), font, System.Drawing.Brushes.Black, new System.Drawing.PointF(237f, 743f));
        }

        /// <summary>
        /// Loads the current row's UPO file and copies the children of the root element
        /// Potwierdzenie into the receipt fields. Every element except NIP2 must exist, because a
        /// missing one makes SelectSingleNode return null and InnerText throws. That exception
        /// reaches the calling click handler's message box.
        /// </summary>
        private void GetPrintData()
        {
            if (deklaracjeBindingSource.Count < 0)
                return;

            WaitCursor.Show();

            DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
            DataSetEdek.DeklaracjeRow r = (DataSetEdek.DeklaracjeRow)row.Row;
            // A row with no receipt path throws here, and the caller shows the message text to the
            // user.
            if (r.IsUpoPathNull())
                throw new Exception("Nie ma UPO dla tej deklaracji");

            XmlDocument document = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities that the
            // receipt file refers to.
            document.XmlResolver = null;
            document.Load(r.UpoPath);

            // The paths are relative to the document node. They match only when the root is
            // Potwierdzenie and its children carry no namespace, since no namespace manager is
            // passed.
            String xPath = "Potwierdzenie/";
            
            XmlElement e = (XmlElement)document.SelectSingleNode(xPath + "NumerReferencyjny");
            NumerReferencyjny = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "SkrotDokumentu");
            SkrotDokumentu = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "SkrotZlozonejStruktury");
            SkrotZlozonejStruktury = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "NazwaStrukturyLogicznej");
            NazwaStrukturyLogicznej = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "DataWplyniecia");
            DataWplyniecia = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "StempelCzasu");
            StempelCzasu = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "NIP1");
            Nip1 = e.InnerText;
            e = (XmlElement)document.SelectSingleNode(xPath + "NIP2");
            //Sprawdzenie, czy w pliku znajduje się element NIP2
            if (e != null)
                Nip2 = e.InnerText;
        }

        /// <summary>
        /// Fetches the receipt for the selected row. Its RefId goes to eSender, both send buttons
        /// and the grid are disabled, and the worker runs backgroundWorker_GetUpo in place of the
        /// send handler.
        /// </summary>
        private void toolStripButtonGetUpo_Click(object sender, EventArgs e)
        {
            if (!backgroundWorker.IsBusy && deklaracjeBindingSource.Count > 0)
            {
                DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
                DataSetEdek.DeklaracjeRow r = (DataSetEdek.DeklaracjeRow)row.Row;
                m_edekSender.RefId = r.RefId;
                sendUnsignedEnabled = buttonSendEdek.Enabled;
                EnableControls(false, 0);
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_GetUpo);
                backgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker_SendDocument);
                backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_GetUpo);
                backgroundWorker.RunWorkerAsync();
                DoAvi();
                base.UseWaitCursor = true;
            }
        }

        private void deklaracjeDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 4 is the ResultCode image column. The row's RefId is read from column 0 and
            // looked up in the table to choose the icon, for example code 301 shows image 1 and
            // code 500 shows image 0.
            if (e.ColumnIndex == 4)
            {
                DataGridViewCell cell = deklaracjeDataGridView[0, e.RowIndex];
                String refId = cell.Value.ToString();
                DataSetEdek.DeklaracjeRow row = dataSetEdek.Deklaracje.FindByRefId(refId);
                switch (row.ResultCode)
                {
                    // Code 200 shows image 2, codes 300 and 301 show image 1, and every other code
                    // falls through to image 0.
                    case 200:
                        e.Value = m_imageList.Images[2];
                        break;
                    case 300:
                    case 301:
                        e.Value = m_imageList.Images[1];
                        break;
                    //W pozostałych przypadkach pokaż ikonę błędu
                    default:
                        e.Value = m_imageList.Images[0];
                        break;
 
                }
            }
        }

        /// <summary>
        /// Prepares the same single page as the print button, but shows it in a preview window
        /// titled Podgląd UPO instead of sending it to a printer.
        /// </summary>
        private void toolStripButtonUpoVerify_Click(object sender, EventArgs e)
        {
            try
            {
                GetPrintData();
            }
            catch (Exception ex)
            {
                CommonComponents.CommonDialogs.MessageBoxInfo(ex.Message);
                return;
            }

            WaitCursor.Show();

            document = new System.Drawing.Printing.PrintDocument();
            document.PrintController = new PrintControllerWithStatus();
            document.DocumentName = "Potwierdzenie UPO";
            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(document_PrintPage);
            MyPrintPreviewDialog dlg = new MyPrintPreviewDialog();
            dlg.Text = "Podgląd UPO";
            dlg.Document = document;
            dlg.ShowDialog();
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            if (deklaracjeBindingSource.Count > 0)
            {
                DataRowView row = (DataRowView)deklaracjeBindingSource.Current;
                DataSetEdek.DeklaracjeRow r = (DataSetEdek.DeklaracjeRow)row.Row;

                // A declaration with result code 200 cannot be removed from the history.
                if (r.ResultCode == 200)
                {
                    CommonComponents.CommonDialogs.MessageBoxError("Nie można usunąć pomyślnie wysłanej deklaracji");
                    return;
                }

                // Removes the row from the Deklaracje table through its view. The change is saved
                // with the rest of the table when the dialog closes.
                deklaracjeBindingSource.RemoveCurrent();
            }
        }

    }
}
