using System;
using System.Drawing.Printing;
using System.Windows.Forms;


namespace Pity.Dialogs
{
    public partial class MyPrintDialog : BaseDialog
    {
        #region Fileds
        /// <summary>
        /// Wlasciwosci drukarki
        /// </summary>
        PrinterSettings printerSettings;
        /// <summary>
        /// Dokument w ktorym zawarta jest ustawienia strony
        /// </summary>
        PrintDocument document;        
        #endregion

        #region Properties
        /// <summary>
        /// Wlasciwosci drukarki
        /// </summary>
        public PrinterSettings PrinterSettings
        {
            get { return printerSettings; }
            set { printerSettings = value; }
        }

        /// <summary>
        /// Dokument w ktorym zawarta jest ustawienia strony
        /// </summary>
        public PrintDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        public bool TylkoParzyste
        {
            get { return checkBoxParzyste.Checked; }
        }

        public bool TylkoNieparzyste
        {
            get { return checkBoxNieparzyste.Checked; }
        } 
        #endregion

        public MyPrintDialog()
        {
         
            InitializeComponent();

            InitForm();            
        }

        private void MyPrintDialog_Load(object sender, EventArgs e)
        {
            SetSettings();            

            numericOd.Maximum = document.DefaultPageSettings.PrinterSettings.ToPage;
            numericDo.Maximum = document.DefaultPageSettings.PrinterSettings.ToPage;
            numericDo.Value = document.DefaultPageSettings.PrinterSettings.ToPage; 
        }

        void InitForm()
        {
            printerSettings = new PrinterSettings();
            document = new PrintDocument();
            
            GetDrukarki();
            SetDrukarka();
        }

        /// <summary>
        /// Ustawienie zapisanych wartosci
        /// </summary>        
        void SetSettings()
        {
            comboBoxDrukarki.SelectedText = Pity.Properties.Settings.Default.DefaultPrinterName;
            numericLewy.Value = Pity.Properties.Settings.Default.PrintSettingsMarginLeft;
            numericgorny.Value = Pity.Properties.Settings.Default.PrintSettingsMarginTop;
            numericSkala.Value = Pity.Properties.Settings.Default.PrintSettingsScale;
            comboElementy.SelectedIndex = Pity.Properties.Settings.Default.PrintSettingsElementy;
            this.radioPoziomo.Checked = !Pity.Properties.Settings.Default.PrintSettingsPionowo;

            // Domyslne ustawienia drukarki
            if (Pity.Properties.Settings.Default.DefaultPrintSettings)
            {
                groupBoxUzytkownika.Enabled = false;
                document.DefaultPageSettings = new DefaultPageSettings(printerSettings);
            }
            //ustawienia uzytkownika
            else
            {
                radioUzytkownika.Checked = true;
                PageSettings settings = new PageSettings(printerSettings);
                settings.Margins = new Margins(ConvInchToMm((int)numericLewy.Value),0,ConvInchToMm((int)numericgorny.Value),0);
                settings.Landscape = radioPoziomo.Checked;
                document.DefaultPageSettings = settings;                               
            }
        }

        void SetDrukarka()
        {
            if(!string.IsNullOrEmpty(Pity.Properties.Settings.Default.DefaultPrinterName))
            {
                try
                {
                    this.comboBoxDrukarki.SelectedItem = Pity.Properties.Settings.Default.DefaultPrinterName;
                    if (this.comboBoxDrukarki.SelectedItem == null)
                        this.comboBoxDrukarki.SelectedItem = document.PrinterSettings.PrinterName;
                }
                catch(Exception ex)
                {
                    try 
                    {
                        this.comboBoxDrukarki.SelectedItem = document.PrinterSettings.PrinterName;
                    }
                    catch (Exception exc)
                    {
#if DEBUG
                    MessageBox.Show(exc.Message + "\n" + exc.StackTrace);
#endif
                    }

                }
            }
            else
            {
                try
                {
                    this.comboBoxDrukarki.SelectedItem = document.PrinterSettings.PrinterName;
                }
                catch(Exception ex)
                {
#if DEBUG
                    MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
#endif
                }
            }
        }

        void GetDrukarki()
        {
         
            string drukarka;
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; ++i)
            {
                drukarka = PrinterSettings.InstalledPrinters[i];
                this.comboBoxDrukarki.Items.Add(drukarka);
            }
        }

        /// <summary>
        /// Konwersja wartosci 
        /// </summary>
        /// <param name="hundrInch">mm</param>
        /// <returns>setne cala</returns>
        int ConvInchToMm(int hundrInch)
        {
            decimal temp = decimal.Round((decimal)hundrInch*3.94m);
            return (int)temp;
        }

        /// <summary>
        /// Konwersja wartosci 
        /// </summary>
        /// <param name="hundrInch">setne cala</param>
        /// <returns>mm</returns>
        int ConvMmToInch(int hundrInch)
        {
                decimal temp = decimal.Round((decimal)(hundrInch/ 3.94m));
                
                return (int)temp;
        }
        
        /// <summary>
        /// Ustawienie wartosci domyslnych
        /// </summary>        
        void radioDomyslne_CheckedChanged(object sender, EventArgs e)
        {
            WaitCursor.Show();
            if(((RadioButton)sender).Checked)
            {
                Pity.Properties.Settings.Default.DefaultPrintSettings = true;
                Pity.Properties.Settings.Default.Save();
                FormMain.m_currentPageIndex = 0;
                FormMain.scale = 1.0F;
                FormMain.elementy = 0;
                groupBoxUzytkownika.Enabled = false;
                document.DefaultPageSettings = new DefaultPageSettings(printerSettings);                
            }
            else
            {
                FormMain.m_currentPageIndex = 0;
                FormMain.scale = (float)(float)numericSkala.Value/100;
                FormMain.elementy = Pity.Properties.Settings.Default.PrintSettingsElementy;
                document.DefaultPageSettings.Margins = new Margins(ConvInchToMm((int)numericLewy.Value), 0, ConvInchToMm((int)numericgorny.Value), 0);
                                                
                
                document.DefaultPageSettings.Landscape = radioPoziomo.Checked;
                groupBoxUzytkownika.Enabled = true;
            }
        }

        private void checkBoxParzyste_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxParzyste.Checked)
                return;

            if (checkBoxNieparzyste.Checked)
                checkBoxNieparzyste.Checked = false;
        }

        private void checkBoxNieparzyste_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxNieparzyste.Checked)
                return;

            if (checkBoxParzyste.Checked)
                checkBoxParzyste.Checked = false;
        }
       
        /// <summary>
        /// Zapisanie ustawien i drukowanie
        /// </summary>
        protected override void Save()
        {                   
            SetPrintSettings();
            SaveSettings();
        }

        /// <summary>
        /// Zapis ustawien do klasy PrintDocunet
        /// </summary>
        void SetPrintSettings()
        {
            
            GetUserSettings();
            document.DefaultPageSettings.PrinterSettings.FromPage = (int)numericOd.Value;
            
            if (this.TylkoParzyste)
            {
                if (this.numericDo.Value % 2 == 0)
                    document.DefaultPageSettings.PrinterSettings.ToPage = (int)numericDo.Value;
                else
                    document.DefaultPageSettings.PrinterSettings.ToPage = (int)numericDo.Value - 1;
            }
            else
            {
                if (this.TylkoNieparzyste)
                {
                    if (this.numericDo.Value % 2 != 0)
                        document.DefaultPageSettings.PrinterSettings.ToPage = (int)numericDo.Value;
                    else
                        document.DefaultPageSettings.PrinterSettings.ToPage = (int)numericDo.Value - 1;
                }
                else
                    document.DefaultPageSettings.PrinterSettings.ToPage = (int)numericDo.Value;
            }

            
            document.PrinterSettings.Copies = (short)numericIlosc.Value;               
            
        }

        void SaveSettings()
        {
            WaitCursor.Show();
            Pity.Properties.Settings.Default.PrintSettingsMarginLeft = numericLewy.Value;            
            Pity.Properties.Settings.Default.PrintSettingsMarginTop =  numericgorny.Value;            
            Pity.Properties.Settings.Default.DefaultPrintSettings = radioDomyslne.Checked;
            Pity.Properties.Settings.Default.DefaultPrinterName = comboBoxDrukarki.SelectedItem.ToString();
            Pity.Properties.Settings.Default.PrintSettingsScale = numericSkala.Value;
            Pity.Properties.Settings.Default.PrintSettingsPionowo = this.radioPionowo.Checked;
            Pity.Properties.Settings.Default.PrintSettingsElementy = comboElementy.SelectedIndex;
            Pity.Properties.Settings.Default.Save();
        }

        private void btnUstawienia_Click(object sender, EventArgs e)
        {
            GetUserSettings();
            
            document.PrinterSettings.PrinterName = comboBoxDrukarki.SelectedItem.ToString();
            pageSetupDialog.Document = document;
            pageSetupDialog.PageSettings = document.DefaultPageSettings;
            if (pageSetupDialog.ShowDialog() == DialogResult.OK)
                if (this.radioUzytkownika.Checked)
                {
                    numericLewy.Value = ConvMmToInch(pageSetupDialog.PageSettings.Margins.Left);
                    numericgorny.Value = ConvMmToInch(pageSetupDialog.PageSettings.Margins.Top);
                    radioPoziomo.Checked = pageSetupDialog.PageSettings.Landscape;
                }

        }

        /// <summary>
        /// Pobranie wartosci ustawionych przez uzytkownika
        /// </summary>
        void GetUserSettings()
        {
            FormMain.m_currentPageIndex = 0;
            document.PrinterSettings.PrinterName = comboBoxDrukarki.SelectedItem.ToString();
            if (this.radioUzytkownika.Checked)
            {
                FormMain.scale =  (float)(float)numericSkala.Value / 100;
                FormMain.elementy = comboElementy.SelectedIndex;
                document.DefaultPageSettings.Margins = new Margins(ConvInchToMm((int)numericLewy.Value), 0, ConvInchToMm((int)numericgorny.Value), 0);
                document.DefaultPageSettings.Landscape = radioPoziomo.Checked;
            }
        }

        private void comboBoxDrukarki_SelectedValueChanged(object sender, EventArgs e)
        {
            document.PrinterSettings.PrinterName = ((ComboBox)sender).SelectedItem.ToString();            
        }

        private void buttonZapiszUst_Click(object sender, EventArgs e)
        {                 
                        
            SaveSettings();            
        }

        void btnPodglad_Click(object sender, EventArgs e)
        {
            WaitCursor.Show();

            SetPrintSettings();
            MyPrintPreviewDialog printPriview = new MyPrintPreviewDialog();
            printPriview.PrintPreviewControl.Zoom = 0.9;
            printPriview.Document = document;
            printPriview.Document.BeginPrint+=new PrintEventHandler(Document_BeginPrint);
            printPriview.Text = "Podgląd wydruku";
            printPriview.ShowDialog();
           
            printPriview.Refresh();
            
           
        }

        private void MyPrintDialog_Shown(object sender, EventArgs e)
        {
            
        }

        void Document_BeginPrint(object sender, PrintEventArgs e)
        {
           
            FormMain.m_currentPageIndex = (int)this.numericOd.Value-1;
            FormMain.tylkoParzyste = checkBoxParzyste.Checked;
            FormMain.tylkoNieparzyste = checkBoxNieparzyste.Checked;
        }        
    }
}
