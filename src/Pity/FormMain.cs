/*
 * Runs the main window of a tax-form editor that holds one set of documents in m_documents. Each
 * document gets its own tab, and a single shared DocItemView is moved into whichever tab is
 * selected; an assistant tab is added when the master document has one. Menu, toolbar and
 * start-page clicks all go to the same handlers, which load, create, save, check, print, export or
 * mail the set and then call Initialize to rebuild the tabs. Printing runs through a PrintDocument
 * whose PrintPage and QueryPageSettings handlers share the static cursor m_currentPageIndex over
 * m_printPages. A BackgroundWorker checks for and downloads updates, and the licence routines set
 * the status-bar text and decide whether the start message closes the program.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Pity.Properties;
using Pity.Controls;
using Pity.Dialogs;
using Pity.Options;
using System.Diagnostics;
using Utility;
using CommonComponents;
using System.Drawing.Printing;
using System.Net;
using DevExpress.LookAndFeel;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using O2S.Components.PDFRender4NET;
using System.Runtime.InteropServices;
using Pity.Assistants;
using DevExpress.XtraEditors.Controls;

namespace Pity
{
	public class FormMain : XtraForm
	{
        /// <summary>
        /// Set to true once the Shown event has run. It is static, so it can be read without a
        /// reference to the form.
        /// </summary>
        public static bool m_formMainShow = false;
        /// <summary>
        /// True only after m_backgroundWorker_DoWork has downloaded an update in this session, and
        /// StartUpdate launches the updater only then. It is written on the worker thread and read
        /// on the caller's thread.
        /// </summary>
        bool m_bDoUpdate;
        /// <summary>
        /// Background STA thread that runs the splash screen. The constructor starts it first, so
        /// the splash shows while the form is built, and as a background thread it does not keep
        /// the process alive.
        /// </summary>
        static Thread m_splThread = null;
        /// <summary>
        /// Created on first need by SetActiveStatus, CheckRegisterPremium, CreateDafaultRegister or
        /// the registration handler; each of them checks for null first.
        /// </summary>
        ActivationFunctions ActivateF;
        /// <summary>
        /// Zero-based index into m_printPages of the next page to print. DoPrint sets it from the
        /// dialog's FromPage, printDocument_QueryPageSettings may skip it forward, and PrintPage
        /// advances it after each page.
        /// </summary>
        public static int m_currentPageIndex = 0;
        /// <summary>
        /// Selects what PrintPage draws: 0 draws both the rendered form image and the fields, 1
        /// only the image, 2 only the fields.
        /// </summary>
        public static int elementy = 0;
        /// <summary>
        /// Width multiplier for printed pages: PrintPage draws each page 793.33 * scale units wide.
        /// The whole-set print handler resets it to 1.0, while the single-form handler keeps the
        /// last value.
        /// </summary>
        public static float scale = 1.0f;
        /// <summary>
        /// Parity filters read by printDocument_QueryPageSettings. DoPrint clears both, then copies
        /// them from MyPrintDialog when the user presses OK.
        /// </summary>
        public static bool tylkoParzyste = false;
        public static bool tylkoNieparzyste = false;
        /// <summary>
        /// Licence tier in force. It starts at the two-taxpayer level until the activation routines
        /// or the registration dialog set another.
        /// </summary>
        public static LicencjaItem.RodzajLicencji RodzajLicencji = LicencjaItem.RodzajLicencji.pod2;
        /// <summary>
        /// Set when the licence check fails. FormMain_Shown then hooks the start message's close to
        /// AppExit, and cancelling registration also exits. A successful registration clears it.
        /// </summary>
        public static bool closeApp = false;

        /// <summary>
        /// Native export that takes a semicolon-separated list of file paths, in the form
        /// ExportToPdf returns.
        /// </summary>
        [DllImport("Mail.dll")]
        static extern int MailTo(string fileName);
        

        /// <summary>
        /// Pages queued for the next print job, in print order. Each print handler rebuilds it
        /// before calling DoPrint.
        /// </summary>
        List<Page> m_printPages = new List<Page>();
        /// <summary>
        /// Message that FormMain_Shown displays when it is non-empty; the licence routines fill it.
        /// </summary>
        string startMessageString = string.Empty;
        string tempNip = string.Empty;

        /// <summary>
        /// Assistant control for the last tab. SelectDocumentView builds it from
        /// BaseAssistant.Instance whenever m_documents.AssistantCreate is set.
        /// </summary>
        public BaseAssistant m_assistant;
        public Documents m_documents = new Documents();
        /// <summary>
        /// One view shared by all document tabs. SelectDocumentView moves it into the selected tab,
        /// because a control can have only one parent.
        /// </summary>
        public DocItemView m_docItemView = new DocItemView();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip m_toolTip;
        private System.Windows.Forms.PrintDialog m_printDialog;
        private System.Windows.Forms.ImageList m_imageList;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker;
        private DevExpress.XtraBars.BarManager m_BarManager;
        private DevExpress.XtraBars.Bar m_SecondBar;
        private DevExpress.XtraBars.Bar m_MainBar;
        private DevExpress.XtraBars.Bar m_StatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarSubItem barSubItem4;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarSubItem barSubItem7;
        private DevExpress.XtraBars.BarSubItem barSubItem8;
        private DevExpress.XtraBars.BarStaticItem m_toolStripStatusLabel;
        private DevExpress.XtraBars.BarButtonItem newToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem openToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem searchZeznanieToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem saveToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem saveAsToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem checkZeznanieToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem printToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem printDocumentToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem sendMailToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem exportToPdfToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem closeToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem execWizardToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem addDocumentToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem checkDocumentToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem deleteDocumentToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem husbendToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem podatnikToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem editPodatnikToolStripMenuItem;
        private DevExpress.XtraBars.BarCheckItem m_pageThumbsToolStripMenuItem;
        private DevExpress.XtraBars.BarCheckItem m_pageLinkToolStripMenuItem;
        private DevExpress.XtraBars.BarCheckItem m_messagesToolToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem settingsToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem aboutBoxToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem programHelpToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem taxHelpToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem podrecznikToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem updatesToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem helpOnLineToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem zgłosProblemToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem rejestracjaToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem19;
        private DevExpress.XtraBars.BarButtonItem newToolStripButton;
        private DevExpress.XtraBars.BarButtonItem openToolStripButton;
        private DevExpress.XtraBars.BarButtonItem saveToolStripButton;
        private DevExpress.XtraBars.BarButtonItem printToolStripButton;
        private DevExpress.XtraBars.BarButtonItem helpToolStripButton;
        private DevExpress.Utils.ImageCollection m_Images;
        public DevExpress.XtraTab.XtraTabControl m_tabControlMain;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem backToolStripButton;
        private DevExpress.XtraBars.BarButtonItem nextToolStripButton;
        private DevExpress.XtraBars.BarEditItem stronaToolStripText;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem iloscToolStripLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraBars.BarButtonItem checkToolStripButton;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        public DevExpress.XtraBars.BarStaticItem m_toolStripAktywacjaLabel;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarButtonItem ClearcheckToolStripButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;

		/// <summary>
		/// The order of steps matters. The splash starts before the designer code runs, the skin is
		/// applied before Initialize builds the tabs, and StartPage runs last so the start panel
		/// covers the empty set.
		/// </summary>
		public FormMain()
		{
            m_splThread = new Thread(new ThreadStart(SplashScreen.ShowSplash));
            m_splThread.IsBackground = true;
            m_splThread.SetApartmentState(ApartmentState.STA);
            m_splThread.Start();

            InitializeComponent();
            m_docItemView.MessagesView.SmallImageList = m_imageList;
            // Selecting an entry in the messages list jumps to the field it refers to, through
            // SelectField.
            m_docItemView.MessagesView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(m_listViewMessages_ItemSelectionChanged);


            ApplicationOptions opt = new ApplicationOptions();
            opt.Load();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(opt.Data.AppStyle);

            Initialize();

            Text = m_documents.GetTitle();
            
            string imagePath = Document.GetPathToSoftware() + "opp\\pity.png";
            m_docItemView.Picture.Click += new EventHandler(m_pictureBoxLogo_Click);
            
            // The logo, its tooltip and the status text are set only when the image exists under
            // the software folder. GetOppSettings is called before GetOpp()[0] is read, and
            // backslashes are replaced with the platform separator before the image is loaded.
            if (System.IO.File.Exists(imagePath))
            {

                if (!string.IsNullOrEmpty(OppSettings.GetCompanyUrl()))
                {
                    m_docItemView.Picture.ToolTip = OppSettings.GetCompanyUrl();
                }


                m_docItemView.Picture.Image = Image.FromFile((Document.GetPathToSoftware() + "opp\\pity.png").Replace('\\', Path.DirectorySeparatorChar));
                OppSettings.GetOppSettings();

                m_toolStripStatusLabel.Caption = OppSettings.GetOpp()[0].Opp;
            }

            StartPage();

            // With automatic updates on, the check starts with the "silent" argument. That
            // argument only hides the up-to-date message; errors and a found update still reach
            // RunWorkerCompleted. Any failure while reading options or starting the worker is
            // swallowed, so the window still opens.
            try
            {
                ApplicationOptions options = new ApplicationOptions();
                options.Load();
                if (options.Data.AutomaticUpdates == true)
                {
                        if (!m_backgroundWorker.IsBusy)
                        {
                            m_backgroundWorker.RunWorkerAsync("silent");
                        }
                }
            }
            catch
            {
            }
		}

        #region Zarządzanie przyciskami nawigacyjnymi

        /// <summary>
        /// Toggles only the page-navigation group (back, page number, next). EnableMenuItems also
        /// switches these same items.
        /// </summary>
        void EnablePagesNavigator(bool enabled)
        {
            backToolStripButton.Enabled = enabled;
            stronaToolStripText.Enabled = enabled;
            nextToolStripButton.Enabled = enabled;
        }
        #endregion
        #region Wybranie widoku bieżącego zestawu
		/// <summary>
		/// index is a tab index and, for document tabs, also an index into m_documents.DocItems,
		/// because Initialize adds one tab per document in list order and the assistant tab last.
		/// Example with three documents and an assistant: tabs 0 to 2 show DocItems[0] to
		/// DocItems[2], and tab 3 shows the assistant.
		/// </summary>
		void SelectDocumentView(int index)
		{

            if (m_tabControlMain.TabPages[index].Name == "asysta")
            {
                EnablePagesNavigator(false);
            }
            else
            {
                EnablePagesNavigator(true);
            }

            // The start page manages its own content, so nothing is moved onto it, but the
            // navigator state above is still set.
            if (m_tabControlMain.TabPages[index].Name == "startPage")
            {
                return;
            }


			// Zdejmuj stare widoki

			for (int i = 0; i < m_tabControlMain.TabPages.Count; i++)
			{
                // Every tab is emptied first, so the shared view and the assistant have no parent
                // before one of them is placed on the target tab.
                m_tabControlMain.TabPages[i].Controls.Clear();
			}


			// Do zakładki dodaj bieżący widok

			if (m_tabControlMain.TabPages[index] != null)
			{

                // The assistant is built once and then reused. It is rebuilt only after
                // AssistantCreate is set again, which CloseZestaw and the add and delete handlers
                // do.
                if (index == m_tabControlMain.TabPages.Count - 1 && m_documents.GetMasterDocument().HasAssistant)
                {
                    if (m_documents.AssistantCreate)
                    {
                        BaseAssistant.Clear();
                        BaseAssistant.CreateInstance(m_documents);

                        m_assistant = BaseAssistant.Instance;
                        m_assistant.Dock = DockStyle.Fill;
                        m_assistant.Create();
                        m_documents.AssistantCreate = false;
                    }
                    m_tabControlMain.TabPages[index].Controls.Add(m_assistant);
                    return;
                }



				// From here the tab is a document tab. The view is attached even when the set is
				// empty, and the document shown is DocItems[index].
				m_tabControlMain.TabPages[index].Controls.Add(m_docItemView);
	

				// Pokaż bieżący dokument w widoku

				if (m_documents.DocItems.Count > 0)
				{
					Document document = m_documents.DocItems[index];
				    // The page count shown here is also the upper bound that GoToPage clamps to.
				    iloscToolStripLabel.Caption = document.Pages.Count.ToString();

					m_docItemView.SetDocument(document);
					// The single-form print item is renamed after the form now shown.
					printDocumentToolStripMenuItem.Caption = string.Format("Drukuj formularz {0}...", document.GetFriendlyName());
				}
			}
		}
        #endregion
        #region Sprawdzanie bieżącego dokumentu
        /// <summary>
        /// Checks the whole set, not only the shown form, after clearing old messages from both the
        /// view and the assistant. The error count is read back from the view after CheckDocuments
        /// has filled it. The result always appears in the error box, even when nothing was found.
        /// </summary>
        private void checkDocumentToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_docItemView == null)
            {
                return;
            }

            WaitCursor.Show();

            try
            {
                m_docItemView.ClearViewMessages();

                if (m_assistant != null)
                {
                    m_assistant.ClearViewMessages();
                }

                if (m_documents.GetDocumentCount() > 0)
                {
                    m_documents.CheckDocuments();
                    int liczbaBledow = m_docItemView.GetErrorsCount();
                    
                    string msg = string.Format("Zakończono sprawdzanie dokumentu.\nZnaleziono błędów: {0}\nUwaga!\nProgram sprawdza: NIP, PESEL, REGON.\nNie sprawdza: poprawności merytorycznej. W bardziej skomplikowanych przypadkach należy skontaktować się z doradcą podatkowym.", liczbaBledow);
                    CommonDialogs.MessageBoxError(msg);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }
        #endregion
        #region Przycisk czyszczenia listy błędów
        /// <summary>
        /// Clears the error list in the document view and, if there is one, in the assistant. It is
        /// wired to the toolbar's clear button.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_docItemView.ClearViewMessages();
            if (m_assistant != null)
            {
                m_assistant.ClearViewMessages();
            }
            
        }
        #endregion
        #region Inicjalizacja zmiennych stanu programu i tworzenie widoków zestawu dokumentów
        /// <summary>
        /// Rebuilds all tabs from m_documents. Controls are detached before the pages are removed,
        /// and each document is validated and gets a tab titled by GetTitle. With an empty set the
        /// menu is disabled and the single-form print caption is reset. Tab 0 is selected
        /// explicitly only on the assistant branch.
        /// </summary>
        public void Initialize()
        {
            int i;
            for (i = 0; i < m_tabControlMain.TabPages.Count; i++)
            {
                m_tabControlMain.TabPages[i].Controls.Clear();
            }

            m_tabControlMain.TabPages.Clear();


            // Dodaj zakładki plików obrazów
            int cnt = m_documents.GetDocumentCount();
            for (int k = 0; k < cnt; k++)
            {
                Document document = m_documents.DocItems[k];
                document.Validate(null);



                m_tabControlMain.TabPages.Add(document.GetTitle());
            }

            // Dodaj zakładkę asystenta


            
            if (cnt > 0)
            {
                // The assistant tab is named "asysta", which is the name SelectDocumentView checks
                // to disable the page navigator.
                if (m_documents.GetMasterDocument().HasAssistant)
                {
                    m_tabControlMain.TabPages.Add(new XtraTabPage() { Name = "asysta", Text = "Asysta" });


                    // Wybierz zakładkę pierwszego zeznania podatkowego

                    SelectDocumentView(0);
                }


                // Włącz odpowiednie elementy menu

                EnableMenuItems(true);
            }
            else
            {
                printDocumentToolStripMenuItem.Caption = "Drukuj bieżący formularz...";

                // Wyłącz odpowiednie elementy menu

                EnableMenuItems(false);
            }
        }
        #endregion

        /// <summary>
        /// The first call applies the saved thumbnail setting and the second call overrides it at
        /// once, so thumbnails always start visible. The page-link setting is applied as saved.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            m_docItemView.SetPageThumbsVisible(Settings.Default.PageThumbsVisible);
            m_docItemView.SetPageThumbsVisible(true);
            m_docItemView.SetPagelinkVisible(Settings.Default.PageLinkVisible);

            PageField.LoadAutoComplete();
        }


        #region Zaznaczenie elementu na bieżącej stronie
        /// <summary>
        /// Jumps to the field stored in the list item's Tag. If the field belongs to another
        /// document, that document's tab is selected; when the Selecting handler cancels the switch
        /// (it does so when committing the current edit throws), SelectedTabPageIndex stays
        /// unchanged and nothing more happens. Otherwise the field being edited is committed first,
        /// then the target field is opened for editing at the view's scale and the view is
        /// scrolled.
        /// </summary>
        void SelectField(ListViewItem i)
        {
            ListViewItem item = i;
            PageField field = (PageField)item.Tag;

            // Zaznaczanie edytowanego pola na stronie

            bool ok = true;

            if (!field.Document.Equals(m_docItemView.GetDocument()))
            {
                int index = m_documents.GetDocumentIndex(field.Document);
                m_tabControlMain.SelectedTabPageIndex = index;

                if (m_tabControlMain.SelectedTabPageIndex != index)
                {
                    ok = false;
                }
            }


            // Przewiń widok, aby błędne pole było widoczne oraz zaakceptuj ewentualny edytowalny element na ekranie

            if (ok)
            {
                PageField editField = null;
                int pageIndex;
                int editIndex;

                // FindEditField returns the page and field indexes of the field being edited in
                // that document, if there is one.
                if (field.Document.FindEditField(out pageIndex, out editIndex))
                {
                    editField = field.Document.Pages[pageIndex].GetField(editIndex);
                }

                try
                {
                    if (editField != null)
                    {
                        editField.UpdateField();
                    }

                    field.EditField(m_docItemView.GetScaleFactor());
                    m_docItemView.FireDocumentScroll();
                }
                catch (Exception ex)
                {
                    // A failure while committing the old edit or opening the new one is shown as
                    // an error on the target field's panel.
                    field.Panel.SetError(field.EditControl, ex.Message);
                }
            }
        }
        #endregion

        #region Eksport do pliku PDF
        /// <summary>
        /// Writes one PDF per document into path, named by GetTitle. For each document it opens the
        /// source PDF, draws every field of each page on it and adds the manufacturer line. It
        /// returns the saved paths joined with a trailing ';', e.g. "dir/A.pdf;dir/B.pdf;" for
        /// titles A and B. The source PDF needs at least as many pages as document.Pages. Any
        /// failure is rethrown with the friendly name of the document being processed.
        /// </summary>
        string ExportToPdf(string path)
        {
            string title = "";
            string temp = "";

            try
            {
                int cnt = m_documents.GetDocumentCount();
                for (int k = 0; k < cnt; k++)
                {
                    Document document = m_documents.DocItems[k];
                    title = document.GetFriendlyName();

                    // Otwórz plik PDF dokumentu

                    PdfDocument pdfDocument = PdfReader.Open(document.GetSrcPdfPath(), PdfDocumentOpenMode.Modify);

                    // Przetwarzaj każdą stronę dokumentu

                    for (int i = 0; i < document.Pages.Count; i++)
                    {
                        Page page = document.Pages[i];
                        PdfPage pdfPage = pdfDocument.Pages[i];
                        XGraphics gfx = XGraphics.FromPdfPage(pdfPage);


                        for (int j = 0; j < page.GetFieldCount(); j++)
                        {
                            PageField field = page.GetField(j);
                            // Fields are drawn with a fixed factor here. PrintPage uses a
                            // different factor, derived from the printed width.
                            field.XDraw(gfx, 1.9361344537815126050420168067227f);
                        }

                        // The footer box covers the whole page, and BottomCenter with Far line
                        // alignment puts the text centred at the page's bottom edge.
                        XRect oppRect = new XRect(0, 0, pdfPage.Width.Value, pdfPage.Height.Value);
                        XFont oppFont = new XFont("Arial", 10, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
                        XBrush oppBrush = XBrushes.Black;
                        XStringFormat oppForm = XStringFormat.BottomCenter;
                        oppForm.Alignment = XStringAlignment.Center;
                        oppForm.LineAlignment = XLineAlignment.Far;
                        gfx.DrawString(OppSettings.GetManufacturer(), oppFont, oppBrush, oppRect, oppForm);
                    }

                    // Zapisz plik PDF dokumentu

                    string src = path + string.Format("/{0}.pdf", document.GetTitle());
                    pdfDocument.Save(src);

                    temp += src;
                    temp += ";";
                }
                return temp;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}: {1}", title, ex.Message));
            }


        }
        #endregion


        #region Zapis i odczyt pliku XML
        /// <summary>
        /// Offers to save only when the set has documents. A save error is reported and swallowed,
        /// so the caller goes on clearing, closing or replacing the set even if saving failed.
        /// </summary>
        void PromptToSave()
        {
            if (m_documents.DocItems.Count <= 0)
                return;

            if (CommonDialogs.MessageBoxYesNo("Czy chcesz zapisać bieżący zestaw zeznań podatkowych?") == DialogResult.Yes)
            {
                try
                {
                    Save();
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Saves to the set's known path, or asks for a path through SaveAs when the set has none
        /// yet.
        /// </summary>
        void Save()
        {
            if (m_documents.HasPath())
            {
                m_documents.Save();
            }
            else
            {
                SaveAs();
            }
        }


        /// <summary>
        /// The dialog opens in the configured data folder with the set's default file name.
        /// Cancelling leaves the set unsaved and shows no message.
        /// </summary>
        void SaveAs()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            ApplicationOptions options = new ApplicationOptions();
            options.Load();

            dlg.InitialDirectory = options.Data.DataFolder;
            dlg.FileName = m_documents.GetDefaultFileName();
            dlg.Filter = "Pliki xml (*.xml)|*.xml";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_documents.Save(dlg.FileName);
                CommonDialogs.MessageBoxSaveDone();
            }
        }
        #endregion
        #region Obsługa drukarki
        
        /// <summary>
        /// Puts the given values in the status label, formatted as "x,y, cx, name=str".
        /// </summary>
        public void PagePanelMouseMove(int x, int y, int cx, string str)
        {
            m_toolStripStatusLabel.Caption = string.Format("{0},{1}, {2}, name={3}", x, y, cx, str);
        }

        /// <summary>
        /// Resets the print cursor and the parity flags, then prepares MyPrintDialog with the page
        /// range 1 to m_printPages.Count. m_printPages must be filled before this call. The drawing
        /// itself happens in PrintPage, which the PrintDocument calls once per page.
        /// </summary>
        void DoPrint()
        {
            m_currentPageIndex = 0;
            tylkoNieparzyste = false;
            tylkoParzyste = false;
            MyPrintDialog dlg = new MyPrintDialog();
            dlg.Text += m_documents.GetTitle();

            // A saved printer that is no longer installed leaves the default one chosen.
            if (!string.IsNullOrEmpty(Settings.Default.DefaultPrinterName)
                && new System.Collections.ArrayList(PrinterSettings.InstalledPrinters).Contains(Settings.Default.DefaultPrinterName))
            {
                dlg.PrinterSettings.PrinterName = Settings.Default.DefaultPrinterName;
            }

            dlg.PrinterSettings.FromPage = 1;
            dlg.PrinterSettings.ToPage = m_printPages.Count;
            dlg.PrinterSettings.MinimumPage = 1;
            dlg.PrinterSettings.MaximumPage = m_printPages.Count;


            // Duplex is set only on printers that support it. A stored value of -1 falls back to
            // horizontal; any other value is cast back to the Duplex mode saved after the last
            // print.
            if (dlg.PrinterSettings.CanDuplex)
            {
                if( Settings.Default.DefaultPrinterDuplex == -1)
                {
                    dlg.PrinterSettings.Duplex = Duplex.Horizontal;
                }
                else
                {
                    dlg.PrinterSettings.Duplex = (Duplex)Settings.Default.DefaultPrinterDuplex;
                }
            }

            PrintDocument d = new PrintDocument();
            d.PrintController = new Pity.Controls.PrintControllerWithStatus();
            d.DocumentName = AboutBox.AssemblyTitle;
            d.PrintPage += new PrintPageEventHandler(PrintPage);
            //Add QueryPageSetting event handler
            d.QueryPageSettings += new QueryPageSettingsEventHandler(printDocument_QueryPageSettings);

            dlg.Document = d;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen duplex mode is kept in settings for the next dialog.
                // FormMain_FormClosing writes settings to disk.
                Settings.Default.DefaultPrinterDuplex = (int)dlg.Document.DefaultPageSettings.PrinterSettings.Duplex;

                // FromPage is one-based: printing from page 3 starts the cursor at index 2.
                m_currentPageIndex = dlg.Document.DefaultPageSettings.PrinterSettings.FromPage - 1;
                tylkoParzyste = dlg.TylkoParzyste;
                tylkoNieparzyste = dlg.TylkoNieparzyste;

                d.Print();
            }
        }


        /// <summary>
        /// Prints m_printPages[m_currentPageIndex]. The page's PDF is rendered through PDFFile at
        /// the resolution GetDpi gives, then drawn 793.33 * scale wide with its height kept in
        /// proportion. It is offset by -40 and -30 from the left and top margins, and the fields
        /// are drawn over it.
        /// </summary>
        void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Page page = m_printPages[m_currentPageIndex];

            ev.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;


            //Dane wykorzystywane do renderowania pdf-ów
            string pdfPath = Document.GetPathToSoftware() + page.PdfName;
            PDFFile pdfDoc = PDFFile.Open(pdfPath);
            pdfDoc.SerialNumber = "YOUR-PDF4NET-SERIAL";
            Image image;
            
            image = pdfDoc.GetPageImage(page.PageNumber, GetDpi(793.33f * scale));
            // cvty is image pixels per drawn unit, so dividing the height by it keeps the aspect
            // ratio. At scale 1, an image of 1700 by 2200 gives cvty = 1700 / 793.33 ≈ 2.143 and
            // mheight ≈ 1026.7.
            float cvty = image.Width / (793.33f * scale);
            float mheight = image.Height / cvty;
            float mwidth = scale * 793.33f;

            RectangleF sRect = new RectangleF(ev.PageSettings.Margins.Left - 40, ev.PageSettings.Margins.Top - 30, mwidth, mheight);
            RectangleF tRect = new RectangleF(0.0f, 0.0f, image.Width, image.Height);


            //Drukowanie - kopiowanie plików pdf do strony
            //Sprawdzanie drukowania całości lub strony bez atrybutów
            if (elementy != 2)
            {
                ev.Graphics.DrawImage(image, ev.PageSettings.Margins.Left - 40, ev.PageSettings.Margins.Top - 30, mwidth, mheight);
            }
            image = null;
            if (elementy != 1)
            {
                // Field coordinates are scaled by 1152 / mwidth, which is about 1.452 at scale 1.
                float coff = 1152f / (float)mwidth;
                //Foreach żeby wyświetlić wszystkie atrybuty na stronie
                for (int i = 0; i < page.GetFieldCount(); i++)
                {
                    page.GetField(i).Draw(ev.Graphics, coff, ev.PageSettings.Margins.Left - 40, ev.PageSettings.Margins.Top - 30);
                }
            }

            StringFormat oppForm = new StringFormat();
            oppForm.Alignment = System.Drawing.StringAlignment.Center;
            oppForm.LineAlignment = System.Drawing.StringAlignment.Far;
            // The footer is drawn with Far alignment inside the rectangle the page image takes, so
            // it sits at that rectangle's bottom even when the image itself is skipped. After that
            // the cursor advances, and HasMorePages compares it with the one-based ToPage: with
            // ToPage 4, the job ends after index 3, because 4 < 4 is false.
            ev.Graphics.DrawString(OppSettings.GetManufacturer(), new System.Drawing.Font("Arial", 10, System.Drawing.GraphicsUnit.Pixel), System.Drawing.Brushes.Black, sRect, oppForm);

            //Kontynuacja
            m_currentPageIndex++;


            //Kiedy ma się zatrzymać wydruk
            ev.HasMorePages = m_currentPageIndex < ev.PageSettings.PrinterSettings.ToPage;
        }

        /// <summary>
        /// Raised before each page, so it can move the cursor past a page of the wrong parity. With
        /// even-only printing, a cursor on an even index (one-based pages 1, 3, ...) moves up one:
        /// index 0 becomes 1 and page 2 prints, then index 2 becomes 3. Odd-only printing does the
        /// same for odd indexes. The cursor never passes the last page, so the last page prints
        /// even when its parity does not match.
        /// </summary>
        private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            if (tylkoParzyste)
            {
                if (m_currentPageIndex % 2 == 0)
                {
                    if (m_currentPageIndex < m_printPages.Count - 1)
                    {
                        m_currentPageIndex++;
                    }
                }
            }
            else if (tylkoNieparzyste)
            {
                if (m_currentPageIndex % 2 != 0)
                {
                    if (m_currentPageIndex < m_printPages.Count - 1)
                    {
                        m_currentPageIndex++; 
                    }
                }
            }
            
        }
        #endregion
        
        /// <summary>
        /// Returns 500 * width / 4132 DPI, never below 200, or 0 for a width of 0 or less. At scale
        /// 1 (width 793.33) the formula gives about 96, so 200 is used. The result rises above 200
        /// only for widths over 1652.8, that is a scale above about 2.08.
        /// </summary>
        double GetDpi(float pWindth)
        {
            if (pWindth <= 0)
                return 0;

            float temp = 0;

            float x = 500 * pWindth;
            temp = x / (float)4132;

            // Minimalna wartość dpi

            if (temp < 200)
            {
                temp = 200;
            }


            return Convert.ToDouble(temp);
        }
        #region Sprawdzanie zamknięcia formularza i zapisania zawartości pliku
        /// <summary>
        /// Offers to save, then stores the three view toggles and writes all settings, including
        /// the duplex choice kept by DoPrint. Closing continues even if saving fails.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                PromptToSave();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }

            Settings.Default.PageLinkVisible = m_pageLinkToolStripMenuItem.Checked;
            Settings.Default.PageThumbsVisible = m_pageThumbsToolStripMenuItem.Checked;
            Settings.Default.MessageToolVisible = m_messagesToolToolStripMenuItem.Checked;

            Settings.Default.Save();
        }
        #endregion
        #region Informacja początkowa określająca aktywację programu
        /// <summary>
        /// The licence routines fill startMessageString. When closeApp is also set, the status
        /// label shows the blocked state and closing the message exits the application. Clicking
        /// the message's link opens registration.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            m_formMainShow = true;

            if (!string.IsNullOrEmpty(startMessageString))
            {
                string str2 = "Kliknij aby zarejestrować program";
                MessageForm f = new MessageForm(RegistryInfo.AssemblyTitle,startMessageString,str2);
                f.LinkClicked += new MessageForm.LinkHandler(MessageLinkClicked);
                if (closeApp)
                {
                    m_toolStripAktywacjaLabel.Caption = "Program został zablokowany";
                    f.FormClose += new MessageForm.LinkHandler(AppExit);
                }

                f.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the registration dialog as if its menu item had been clicked.
        /// </summary>
        private void MessageLinkClicked()
        {
            rejestracjaToolStripMenuItem_ItemClick(null, null);
        }

        private void AppExit()
        {
            Application.Exit();
        }
        #endregion

        private void m_DeleteMessageItem_Click(object sender, EventArgs e)
        {
        }

        private void m_listViewMessages_Click(object sender, EventArgs e)
        {
        }
        #region ZMIANY
        private void m_listViewMessages_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                SelectField(e.Item);
            }
        }
        #region Zaznaczenie wybranej zakładki
		/// <summary>
		/// Stores the view's scroll position in the Tag of the tab being left, where the matching
		/// Selecting handler reads it back.
		/// </summary>
		private void m_tabControlMain_Deselecting(object sender, TabControlCancelEventArgs e)
		{
            if (e.TabPage != null)
            {
                e.TabPage.Tag = m_docItemView.GetAutoScrollPosition();
            }
		}
        /// <summary>
        /// Takes the same steps as the XtraTabControl Selecting handler further down: it commits
        /// the field being edited, attaches the view to the new tab, restores the scroll position,
        /// and cancels the switch if committing throws.
        /// </summary>
        private void m_tabControlMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (m_docItemView == null)
            {
                return;
            }

            Document doc = m_docItemView.GetDocument();
            PageField editField = null;

            try
            {
                WaitCursor.Show();

                int pageIndex;
                int editIndex;

                if (doc != null && doc.FindEditField(out pageIndex, out editIndex))
                {
                    editField = doc.Pages[pageIndex].GetField(editIndex);
                    editField.UpdateField();
                    editField.Panel.SetError(editField.EditControl, "");
                }

                SelectDocumentView(e.TabPageIndex);


                // Ustawia scroolbar na wartości uzyskaną ze zmiennej TabPage.Tag

                if (e.TabPage != null && e.TabPage.Tag != null)
                {
                    // The Tag is unboxed as float, so it may hold only the value the Deselecting
                    // handler stored there.
                    m_docItemView.SetAutoScrollPosition(-(float)e.TabPage.Tag);
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;

                if (editField != null && editField.Panel != null)
                {
                    editField.Panel.SetError(editField.EditControl, ex.Message);
                }
            }
        }
        #endregion
        #endregion

        #region Oprogramowanie aktualizacji
        /// <summary>
        /// Compares the first three dot-separated numbers of two versions and returns true only
        /// when remote is newer. Both strings need at least three numeric parts, and any fourth
        /// part is ignored. Examples: "1.2.10" against "1.2.9" is equal, equal, then 10 &gt; 9,
        /// giving true; "1.3.0" against "1.4.0" stops at 3 &lt; 4 with false; equal versions give
        /// false.
        /// </summary>
        bool IsUpdateRequired(string remote, string local)
        {
            bool res = false;
            string temp = remote;
            string[] str1 = temp.Split('.');
            temp = local;
            string[] str2 = temp.Split('.');
            int a;
            int b;
            for (int i = 0; i < 3; i++)
            {
                a = Convert.ToInt32(str1[i]);
                b = Convert.ToInt32(str2[i]);
                res = (a > b);
                if (a != b)
                {
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Empties the set, marks the assistant for rebuilding and disposes the current one. It
        /// then rebuilds the now-empty tabs and shows the start page, which also disables the menu
        /// items.
        /// </summary>
        void CloseZestaw()
        {
            m_documents.Clear();
            m_documents.AssistantCreate = true;

            if (m_assistant != null)
            {
                m_assistant.Dispose();
            }
            
            Initialize();
            StartPage();

        }

        /// <summary>
        /// Turns on or off every command that needs an open set, including the page navigator.
        /// </summary>
        void EnableMenuItems(bool bEnable)
        {
            checkDocumentToolStripMenuItem.Enabled = bEnable;
            printDocumentToolStripMenuItem.Enabled = bEnable;
            saveAsToolStripMenuItem.Enabled = bEnable;
            saveToolStripMenuItem.Enabled = bEnable;
            checkZeznanieToolStripMenuItem.Enabled = bEnable;
            exportToPdfToolStripMenuItem.Enabled = bEnable;
            husbendToolStripMenuItem.Enabled = bEnable;
            podatnikToolStripMenuItem.Enabled = bEnable;
            deleteDocumentToolStripMenuItem.Enabled = bEnable;
            sendMailToolStripMenuItem.Enabled = bEnable;
            closeToolStripMenuItem.Enabled = bEnable;
            printToolStripMenuItem.Enabled = bEnable;
            saveToolStripButton.Enabled = bEnable;
            printToolStripButton.Enabled = bEnable;
            stronaToolStripText.Enabled = bEnable;
            backToolStripButton.Enabled = bEnable;
            nextToolStripButton.Enabled = bEnable;
            checkToolStripButton.Enabled = bEnable;
            ClearcheckToolStripButton.Enabled = bEnable;
        }
        #endregion
        
        /// <summary>
        /// Builds the start panel inside the tab control, wires its buttons to the same handlers
        /// the menu and toolbar use, and disables the commands that need a set.
        /// </summary>
        private void StartPage()
        {
            StartPage2011 s = new StartPage2011();
            s.Start.NowyClick += new EventHandler(PanelNew_Click);
            s.Start.OtworzClick += new EventHandler(PanelOpen_Click);
            s.Start.KreatorClick += new EventHandler(Start_KreatorClick);
            s.Start.UstawieniaClick += new EventHandler(Start_UstawieniaClick);
            s.Start.EdeklaracjeClick += new EventHandler(Start_EdeklaracjeClick);
            s.Start.SzukajClick += new EventHandler(Start_SzukajClick);

            s.Show(m_tabControlMain);
            EnableMenuItems(false);
            
        }

        private void Start_SzukajClick(object sender, EventArgs e)
        {
            searchZeznanieToolStripMenuItem_ItemClick(sender, null);
        }

        private void Start_EdeklaracjeClick(object sender, EventArgs e)
        {
            eDeklaracje_ItemClick(sender, null);
        }

        private void Start_UstawieniaClick(object sender, EventArgs e)
        {
            settingsToolStripMenuItem_ItemClick(sender, null);
        }

        private void Start_KreatorClick(object sender, EventArgs e)
        {
            wizardToolStripMenuItem_Click(sender, e);
        }

        private void PanelOpen_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem_ItemClick(sender, null);
        }

        private void PanelNew_Click(object sender, EventArgs e)
        {
            newToolStripMenuItem_ItemClick(sender, null);
        }

        /// <summary>
        /// The wizard works on m_documents directly. After OK the old set is offered for saving,
        /// then cleared along with the assistant singleton, and Compute refills it before the tabs
        /// are rebuilt. Cancel leaves the set untouched.
        /// </summary>
        private void wizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Wizard.MyWizardForm dlg = new Wizard.MyWizardForm(m_documents);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PromptToSave();

                    WaitCursor.Show();

                    m_documents.Clear();
                    Pity.Assistants.BaseAssistant.Clear();
                    dlg.Compute();
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Sends a GET for the URL with the longest possible timeout and returns the response
        /// stream; the caller must read it and close it.
        /// </summary>
        System.IO.Stream ServiceQuery(string query)
        {
            System.IO.Stream respStream = (System.IO.Stream)null;

            try
            {
                
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                    query);
                request.ContentType = @"text/xml; encoding='utf-8'";
                request.Timeout = System.Int32.MaxValue;
                request.Method = "GET";
                WebResponse response = request.GetResponse();
                respStream = response.GetResponseStream();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return respStream;
        }

        /// <summary>
        /// Copies the stream to file in 1 KB blocks until Read returns 0, then closes both. The
        /// value passed to ReportProgress counts blocks and wraps to 0 after 2000, so it is not a
        /// percentage; the ProgressChanged handler does nothing with it.
        /// </summary>
        void DownloadUpdate(string file, System.IO.Stream respStream)
        {
            System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Create);

            byte[] block = new byte[1024];
            int bytesRead = 0;
            int prc = 0;
            do
            {
                bytesRead = respStream.Read(block, 0, 1024);
                fs.Write(block, 0, bytesRead);

                m_backgroundWorker.ReportProgress(prc++);
                if(prc > 2000)
                {
                    prc = 0;
                }
            } while (bytesRead > 0);
            fs.Close();
            respStream.Close();
        }


        /// <summary>
        /// Runs on the worker thread. It reads the remote version from PityUpdate.txt at
        /// Updates_URL and compares it with the installed version; if the remote one is newer, it
        /// downloads PityUpdate.exe and sets m_bDoUpdate. e.Result carries the text
        /// RunWorkerCompleted shows: null when the set is up to date under "silent", otherwise a
        /// status, an update notice, or an error message with a connection hint.
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Sprawdź potrzebę aktualizacji

                string src = Settings.Default.Updates_URL;
                src += @"PityUpdate.txt";

                System.IO.Stream respStream = ServiceQuery(src);

                System.IO.StreamReader sr = new System.IO.StreamReader(respStream);
                string s1 = sr.ReadToEnd();
                sr.Close();
                string s2 = RegistryInfo.GetVersion();
                
                if (!IsUpdateRequired(s1, s2))
                {
                    m_bDoUpdate = false;

                    if (e.Argument != null && e.Argument.ToString() == "silent")
                    {
                        e.Result = null;
                    }
                    else
                    {
                        e.Result = "W chwili obecnej dysponujesz najnowszą wersją programu.";
                    }
                }
                else
                {
                    // Ściągnij aktualizację

                    src = Settings.Default.Updates_URL;
                    string str = "PityUpdate.exe";
                    src += str;

                    respStream = ServiceQuery(src);
                    

                    string path = Document.GetPathToSoftware();
                    // The download is saved in the updates subfolder of the software folder.
                    // StartUpdate launches update.exe from the software folder.
                    src = path + @"updates/" + str;

                    DownloadUpdate(src, respStream);

                    m_bDoUpdate = true;
                    e.Result = "Aktualizacja oprogramowania - wymaga zakończenia Twojej pracy w programie.\nZapisz wszelkie zmiany i zamknij aplikację.\nPo zakończeniu aktualizacji zostanie ona uruchomiona ponownie.";
                }
            }
            catch (Exception ex)
            {
                e.Result = string.Format("{0}{1}{2}", ex.Message, Environment.NewLine + Environment.NewLine, "Sprawdź połączenie z internetem lub skontaktuj się z dostawcą oprogramowania");
            }
        }

        private void m_backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Shows the worker's message. A null result, from a silent check that found no update,
        /// shows nothing.
        /// </summary>
        private void m_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                CommonDialogs.MessageBoxError("Aktualizacja automatyczna", e.Result.ToString());
            }
        }

        /// <summary>
        /// Starts update.exe from the software folder, but only when this session downloaded an
        /// update.
        /// </summary>
        public void StartUpdate()
        {
            if (m_bDoUpdate)
            {
                string path = Document.GetPathToSoftware();
                path += "update.exe";
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = false;
                startInfo.FileName = path;
                Process.Start(startInfo);
            }
        }

        /// <summary>
        /// Hands the company URL to SendMail.Start with UseShellExecute set.
        /// </summary>
        private void m_pictureBoxLogo_Click(object sender, EventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = OppSettings.GetCompanyUrl();
            startInfo.UseShellExecute = true;
            SendMail.Start(startInfo);
        }

        #region AKTYWACJA PROGRAMU
        /// <summary>
        /// Builds the activation label in two steps. The first switch picks a text: the
        /// professional text with the saved NIP (which also hides the registration item), or the
        /// premium template with a {0} slot. The second switch fills the slot with the taxpayer
        /// count, keeps the first result for prof, and for every other tier, pod2 included,
        /// replaces it with the unregistered text. Example: Premium with pod8 gives "Wersja
        /// Premium-SMS do 8 podatników".
        /// </summary>
        private void SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji pRodzajAktywacji, 
                           LicencjaItem.RodzajLicencji pRodzajLicencji)
        {

            string tempstr = string.Empty;
            string retstr = string.Empty;

            switch (pRodzajAktywacji)
            {
                case AktywacjaInfoPitDialog.RodzajeAktywacji.Professional:
                {
                    tempstr = String.Format("Wersja profesjonalna zarejestrowana dla NIP: {0}",Pity.Properties.Settings.Default.Nip);
                    rejestracjaToolStripMenuItem.Visibility = BarItemVisibility.Never;
                    rejestracjaToolStripMenuItem.Enabled = false;
                    retstr = tempstr;
                    break;
                }
                case AktywacjaInfoPitDialog.RodzajeAktywacji.Premium:
                {
                    tempstr = "Wersja Premium-SMS do {0}";
                    break;
                }
                default:
                    break;
            }
            

            switch (pRodzajLicencji)
            {
                case LicencjaItem.RodzajLicencji.prof:
                {
                    break;
                }
                case LicencjaItem.RodzajLicencji.pod4:
                {
                    retstr = String.Format(tempstr, "4 podatników"); 
                    
                    break;
                }
                case LicencjaItem.RodzajLicencji.pod8:
                {
                    retstr = String.Format(tempstr, "8 podatników");
                    break;
                }
                case LicencjaItem.RodzajLicencji.pod20:
                {
                    retstr = String.Format(tempstr, "20 podatników");
                    break;
                }
                default:
                    retstr = "Wersja niezarejestrowana - do 2 podatników";
                    break;
            }


            m_toolStripAktywacjaLabel.Caption = retstr;
        }

        /// <summary>
        /// Shows the registration item, then decides the licence. A saved key that passes CheckKey
        /// and matches the saved NIP gives the professional tier and removes pr1102.xml from the
        /// software folder. Every other case falls through to CheckRegisterPremium. A failed delete
        /// is reported but does not change the tier.
        /// </summary>
        void SetActiveStatus()
        {
            rejestracjaToolStripMenuItem.Visibility = BarItemVisibility.Always;
            rejestracjaToolStripMenuItem.Enabled = true;

            if (!String.IsNullOrEmpty(Pity.Properties.Settings.Default.Active) &&
                !String.IsNullOrEmpty(Pity.Properties.Settings.Default.Nip))
            {
                ActivateF = new ActivationFunctions();
                if (ActivateF.CheckKey(Pity.Properties.Settings.Default.Active, 7))
                {
                    if (!ActivateF.CompareKeyNip(Pity.Properties.Settings.Default.Active, Pity.Properties.Settings.Default.Nip))
                    {
                        CheckRegisterPremium();
                    }
                    else
                    {
                        SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Professional, LicencjaItem.RodzajLicencji.prof);
                        RodzajLicencji = LicencjaItem.RodzajLicencji.prof;
                        if (System.IO.File.Exists(Path.Combine(Document.GetPathToSoftware(), @"pr1102.xml")))
                        {
                            try
                            {
                                System.IO.File.Delete(Path.Combine(Document.GetPathToSoftware(), @"pr1102.xml"));
                            }
                            catch
                            {
                                CommonDialogs.MessageBoxError("Nie można usunąć pliku licencji");
                            }
                        }
                    }
                }
                else
                {
                    CheckRegisterPremium();
                }
            }
            else
            {
                CheckRegisterPremium();
            }


        }

        /// <summary>
        /// When pr1102.xml is missing, it sets the closing message and closeApp. Otherwise
        /// ActivateF.Load runs: a key of "start" writes fresh two-taxpayer data through
        /// CreateDafaultRegister, and a key that differs from GetModifyDate also closes the
        /// program. In the remaining case the stored count picks the tier: 4, 8 or 20 set that
        /// limit, and any other value keeps two taxpayers and sets the unregistered start message.
        /// </summary>
        private void CheckRegisterPremium()
        {
            if (System.IO.File.Exists(Path.Combine(Document.GetPathToSoftware(), @"pr1102.xml")))
            {
                if (ActivateF == null)
                {
                    ActivateF = new ActivationFunctions();    
                }

                ActivateF.Load();


                if(ActivateF.GetKeyInfo() == "start")
                {
                    SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod2);
                    
                    CreateDafaultRegister(true);
                }
                else if(ActivateF.GetKeyInfo() != ActivateF.GetModifyDate())
                {
                    startMessageString = "Naruszona została struktura plików programu. Program zostanie zamknięty";
                    closeApp = true;
                }
                else
                {
                    int CountsValu = ActivateF.GetAppInfo();
                    switch (CountsValu)
                    {
                        case 4:
                            RodzajLicencji = LicencjaItem.RodzajLicencji.pod4;
                            SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod4);
                            break;
                        case 8:
                            RodzajLicencji = LicencjaItem.RodzajLicencji.pod8;
                            SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod8);
                            break;
                        case 20:
                            RodzajLicencji = LicencjaItem.RodzajLicencji.pod20;
                            SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod20);
                            break;
                        default:
                            {
                                SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod2); 
                                startMessageString = "Korzystasz z niezarejestrowanej wersji programu ograniczonej do 2 podatników";
                            }
                            break;
                    }
                }
                
            }
            else
            {
                startMessageString = "Naruszona została struktura plików programu. Program zostanie zamknięty";
                closeApp = true;
            }
           
            
        }

        /// <summary>
        /// Writes new activation data through ActivateF. KeyInfo encrypts the current hour and
        /// minute written one after the other without padding (9:05 gives "95"), and AppInfo
        /// encrypts "2podatnikow". It then shows the two-taxpayer label and start message.
        /// </summary>
        private void CreateDafaultRegister(bool pNew)
        {
            if (ActivateF == null)
            {
                ActivateF = new ActivationFunctions();
            }

            ActivationData tempActData = new ActivationData();
            tempActData.KeyInfo = CryptFunction.Encrypt( string.Format("{0}{1}", DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString()));
            tempActData.AppInfo = CryptFunction.Encrypt("2podatnikow");

            ActivateF.ActivationData = tempActData;
            ActivateF.Save();

            SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, LicencjaItem.RodzajLicencji.pod2);
            startMessageString = "Korzystasz z niezarejestrowanej wersji programu ograniczonej do 2 podatników";
        }
        #endregion

        /// <summary>
        /// The dialog fills a new, separate set, so cancelling leaves the current one untouched.
        /// After OK the current set is offered for saving and cleared, the new set replaces it, and
        /// the assistant singleton is cleared. Compute then runs on the new set and the tabs are
        /// rebuilt, with a wait text in the status label meanwhile.
        /// </summary>
        private void newToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Documents newDocs = new Documents();
                AddDocumentDialog dlg = new AddDocumentDialog(newDocs);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PromptToSave();

                    WaitCursor.Show();
                    m_toolStripStatusLabel.Caption = "Proszę czekać... Trwa ładowanie zestawu...";
                    // Refresh repaints now, so the wait text is visible before the long work
                    // blocks the UI thread.
                    Refresh();
                    m_documents.Clear();
                    m_documents = newDocs;
                    BaseAssistant.Clear();
                    dlg.Compute();
                    Initialize();
                    m_toolStripStatusLabel.Caption = OppSettings.GetOpp()[0].Opp;
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Opens a saved set from the data folder. Unlike New, it loads into the existing
        /// m_documents. If loading fails, CloseZestaw resets to an empty set and the start page
        /// before the error is shown, so no half-loaded set stays open.
        /// </summary>
        private void openToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                ApplicationOptions options = new ApplicationOptions();
                options.Load();

                dlg.InitialDirectory = options.Data.DataFolder;

                dlg.Filter = "Pliki xml (*.xml)|*.xml";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PromptToSave();

                    WaitCursor.Show();
                    m_toolStripStatusLabel.Caption = "Proszę czekać... Trwa ładowanie zestawu...";

                    BaseAssistant.Clear();

                    Refresh();
                    // The assistant singleton is cleared before the file is read, and Initialize
                    // rebuilds the tabs afterwards.
                    m_documents.Open(dlg.FileName);
                    Initialize();
                    m_toolStripStatusLabel.Caption = OppSettings.GetOpp()[0].Opp;
                }
            }
            catch (Exception ex)
            {
                CloseZestaw();
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Loads the set picked in SearchZeznanieDialog into m_documents. The current set is not
        /// offered for saving first.
        /// </summary>
        private void searchZeznanieToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SearchZeznanieDialog dlg = new SearchZeznanieDialog();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    WaitCursor.Show();
                    m_documents.Open(dlg.Path);
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }

        }

        private void saveToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        private void saveAsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                SaveAs();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same check as the form-level command, except that only the view's messages are
        /// cleared before checking.
        /// </summary>
        private void checkZeznanieToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitCursor.Show();

            try
            {
                m_docItemView.ClearViewMessages();

                if (m_documents.GetDocumentCount() > 0)
                {
                    m_documents.CheckDocuments();
                    int liczbaBledow = m_docItemView.GetErrorsCount();
                    string msg = string.Format("Zakończono sprawdzanie dokumentu.\nZnaleziono błędów: {0}\nUwaga!\nProgram sprawdza: NIP, PESEL, REGON.\nNie sprawdza: poprawności merytorycznej. W bardziej skomplikowanych przypadkach należy skontaktować się z doradcą podatkowym.", liczbaBledow);
                    CommonDialogs.MessageBoxError(msg);
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Queues every page of every document in set order at scale 1, and prints only if there is
        /// at least one document.
        /// </summary>
        private void printToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitCursor.Show();
            scale = 1.0f;
            m_printPages.Clear();

            int n = m_documents.GetDocumentCount();

            if (n > 0)
            {
                for (int k = 0; k < n; k++)
                {
                    Document document = m_documents.DocItems[k];

                    for (int i = 0; i < document.Pages.Count; i++)
                    {
                        Page page = document.Pages[i];
                        m_printPages.Add(page);
                    }
                }
                DoPrint();
            }
        }

        /// <summary>
        /// Queues only the pages of the form shown in the view; scale keeps its last value.
        /// </summary>
        private void printDocumentToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_printPages.Clear();

            Document document = m_docItemView.GetDocument();

            if (document != null)
            {
                for (int i = 0; i < document.Pages.Count; i++)
                {
                    Page page = document.Pages[i];
                    m_printPages.Add(page);
                }

                DoPrint();
            }
        }

        /// <summary>
        /// Exports the set to PDFs in a fresh temporary folder and hands the path list to MailTo,
        /// then deletes each file. The empty entry after the trailing ';' is skipped, and a file
        /// that cannot be deleted is left as it is.
        /// </summary>
        private void sendMailToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A folder of its own: a file of the user's named as a form is neither overwritten nor deleted.
            string pathTemp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;


            try
            {
                WaitCursor.Show();
                string src = ExportToPdf(pathTemp);
                MailTo(src);

                foreach (var param in src.Split(';'))
                {
                    try
                    {
                        if (param != string.Empty)
                        {
                            File.Delete(param);
                        }
                    }
                    catch
                    {

                    }
                    
                }

            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Asks for a target folder and exports into it, but only when the set has documents.
        /// </summary>
        private void exportToPdfToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (m_documents.GetDocumentCount() > 0)
                {
                    FolderBrowserDialog browser = new FolderBrowserDialog();

                    if (browser.ShowDialog() == DialogResult.OK)
                    {
                        ExportToPdf(browser.SelectedPath);
                        CommonDialogs.MessageBoxDone();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Offers to save, then empties the set and returns to the start page.
        /// </summary>
        private void closeToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                PromptToSave();
                CloseZestaw();
                BaseAssistant.Clear();
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        private void sendEdekToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Options are loaded, handed to the dialog for editing, and written back only on OK.
        /// </summary>
        private void settingsToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Options.SettingsDialog dlg = new Options.SettingsDialog();

            ApplicationOptions options = new ApplicationOptions();
            options.Load();
            dlg.SetReportOptionsData(options);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    options.Save();
                }
                catch (Exception ex)
                {
                    CommonDialogs.MessageBoxError(ex.Message);
                }
            }
        }

        public void SetPageNumber(int page)
        {
            stronaToolStripText.EditValue = page;
        }

        /// <summary>
        /// Takes a one-based page number, clamps it to the range 1 to the page count in
        /// iloscToolStripLabel, and writes the clamped value back to the page box. With 5 pages, 7
        /// becomes index 4 and the box shows 5, while 0 or 1 becomes index 0. It then takes the
        /// matching panel from the view's controls, which must be in page order. It does nothing if
        /// a focused control already carries that panel's Tag.
        /// </summary>
        public void GoToPage(int index)
        {
            stronaToolStripText.EditValue = index;
            index--;

            if (index <= 0)
            {
                stronaToolStripText.EditValue = 1;
                index = 0;
            }
            else if (index >= Convert.ToInt32(iloscToolStripLabel.Caption))
            {
                stronaToolStripText.EditValue = Convert.ToInt32(iloscToolStripLabel.Caption);
                index = Convert.ToInt32(iloscToolStripLabel.Caption)-1;
            }

            PagePanel panel = (PagePanel)m_docItemView.View.Controls[index];

            foreach(Control control in m_docItemView.View.Controls)
            {
            if (control.Focused)
            {
                if (control.Tag != null && (int)control.Tag == (int)panel.Tag)
                {
                    return;
                }
            }}

            // Scrolling is allowed only while the panel is clicked. AutoScrollPosition reads back
            // negative but is set with positive values, so this keeps the current offset less 20
            // pixels: a read of (0, -900) sets 880.
            panel.IsScrollable = true;
            panel.PerformClick();
            m_docItemView.View.AutoScrollPosition = new Point(0, -m_docItemView.View.AutoScrollPosition.Y - 20);
            m_docItemView.View.FireDocumentScroll();
            panel.IsScrollable = false;
        }

        /// <summary>
        /// The button's Tag holds the step, -1 for back and 1 for next, as set in
        /// InitializeComponent; on page 3, back goes to page 2.
        /// </summary>
        private void navigationToolStripButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            int offset = Convert.ToInt32(((e.Item as BarButtonItem).Tag));
            GoToPage(Convert.ToInt32(stronaToolStripText.EditValue) + offset);
        }

        /// <summary>
        /// Runs when the page box's editor closes. If the text is not a number, TryParse leaves 0,
        /// which GoToPage turns into page 1.
        /// </summary>
        private void stronaToolStripText_HiddenEditor(object sender, ItemClickEventArgs e)
        {
            int idx = 1;
            int.TryParse(stronaToolStripText.EditValue.ToString(), out idx);
            GoToPage(idx);
        }

        /// <summary>
        /// Before switching, the field being edited in the current form is committed and its error
        /// cleared. The view is then attached to the new tab and its scroll position restored from
        /// the tab's Tag. Any exception cancels the switch, which SelectField relies on, and shows
        /// the message on the edited field.
        /// </summary>
        private void m_tabControlMain_Selecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            if (m_docItemView == null)
            {
                return;
            }

            Document doc = m_docItemView.GetDocument();
            PageField editField = null;

            try
            {
                WaitCursor.Show();

                int pageIndex;
                int editIndex;

                if (doc != null && doc.FindEditField(out pageIndex, out editIndex))
                {
                    editField = doc.Pages[pageIndex].GetField(editIndex);
                    editField.UpdateField();
                    editField.Panel.SetError(editField.EditControl, "");
                }

                SelectDocumentView(e.PageIndex);


                // Ustawia scroolbar na wartości uzyskaną ze zmiennej TabPage.Tag

                if (e.Page != null && e.Page.Tag != null)
                {
                    // Tag must hold a boxed float stored by the Deselecting handler, because
                    // unboxing needs the exact type. The value is negated before it is passed on.
                    m_docItemView.SetAutoScrollPosition(-(float)e.Page.Tag);
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;

                if (editField != null && editField.Panel != null)
                {
                    editField.Panel.SetError(editField.EditControl, ex.Message);
                }
            }
        }

        /// <summary>
        /// Stores the leaving tab's scroll position in its Tag, for the Selecting handler to
        /// restore.
        /// </summary>
        private void m_tabControlMain_Deselecting(object sender, DevExpress.XtraTab.TabPageCancelEventArgs e)
        {
            if (e.Page != null)
            {
                e.Page.Tag = m_docItemView.GetAutoScrollPosition();
            }
        }

        private void execWizardToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            wizardToolStripMenuItem_Click(sender, null);
        }

        /// <summary>
        /// Adds to the current set. AssistantCreate is set so the assistant is rebuilt with the new
        /// document on the next visit to its tab.
        /// </summary>
        private void addDocumentToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                AddDocumentDialog dlg = new AddDocumentDialog(m_documents);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    WaitCursor.Show();

                    dlg.Compute();
                    m_documents.AssistantCreate = true;

                    Refresh();
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        /// <summary>
        /// Removes the form shown in the view after confirmation. The save prompt comes before the
        /// removal, so a file saved here still contains the form.
        /// </summary>
        private void deleteDocumentToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Document document = m_docItemView.GetDocument();

            if (document != null)
            {
                if (CommonDialogs.MessageBoxYesNo("Czy rzeczywiście chcesz usunąć bieżący dokument?") == DialogResult.Yes)
                {
                    PromptToSave();
                    m_documents.RemoveDocument(document);
                    m_documents.AssistantCreate = true;
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Hands the row picked in FormPodatnik's preview to the set's InsertPodatnikDataPodatnik.
        /// The item's caption is about inserting the taxpayer's data.
        /// </summary>
        private void husbendToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dialogs.FormPodatnik dPod = new FormPodatnik();

            if (dPod.ShowPreviewDialog() == DialogResult.OK)
            {
                WaitCursor.Show();
                m_documents.InsertPodatnikDataPodatnik(dPod.GetPodatnikRow());
            }
        }

        /// <summary>
        /// Same as above, but the row goes to InsertPodatnikDataMalzonek; this item's caption is
        /// about the spouse's data.
        /// </summary>
        private void podatnikToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dialogs.FormPodatnik dPod = new FormPodatnik();

            if (dPod.ShowPreviewDialog() == DialogResult.OK)
            {
                WaitCursor.Show();
                m_documents.InsertPodatnikDataMalzonek(dPod.GetPodatnikRow());
            }
        }

        private void editPodatnikToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Dialogs.FormPodatnik dPod = new FormPodatnik();
            dPod.ShowDialog();
        }

        private void m_pageThumbsToolStripMenuItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (m_docItemView != null)
            {
                m_docItemView.SetPageThumbsVisible(m_pageThumbsToolStripMenuItem.Checked);
            }
        }

        private void m_pageLinkToolStripMenuItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (m_docItemView != null)
            {
                m_docItemView.SetPagelinkVisible(m_pageLinkToolStripMenuItem.Checked);
            }
        }

        private void m_messagesToolToolStripMenuItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
        }

        private void aboutBoxToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            AboutBox dlg = new AboutBox();
            dlg.ShowDialog();
        }

        private void programHelpToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Help.ShowHelpIndex(this, @"Hlp\Pity.chm");
        }

        private void taxHelpToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Help.ShowHelpIndex(this, @"TaxHelp\Tax.chm");
        }

        private void podrecznikToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Help.ShowHelpIndex(this, @"Hlp\Podrecznik.chm");
        }

        /// <summary>
        /// A manual check passes no argument, so an up-to-date result is reported as well. Only one
        /// check can run at a time.
        /// </summary>
        private void updatesToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (!m_backgroundWorker.IsBusy)
                {
                    CommonDialogs.MessageBoxInfo("Aktualizacja automatyczna", "Możesz kontynuować pracę - aktualizacja zostanie wykonana automatycznie.\nUwaga - wymagane połączenie z siecią internet.");
                    m_backgroundWorker.RunWorkerAsync();
                }
                else
                {
                    CommonDialogs.MessageBoxError("Aktualizacja automatyczna", "Aktualizacja jest własnie wykonywana.");
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex.Message);
            }
        }

        private void helpOnLineToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Settings.Default.HelpOnline_URL;
            startInfo.UseShellExecute = true;
            SendMail.Start(startInfo);
        }

        private void zgłosProblemToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SendMail.SendEmail("serwis@helpdesk.example", string.Format("{0} {1}", AboutBox.AssemblyTitle, RegistryInfo.GetVersion()), "");
        }

        /// <summary>
        /// Premium registration rewrites the activation data with a new time key and the chosen
        /// licence text, then sets the tier. Professional registration stores the key and NIP in
        /// settings. Either way closeApp is cleared. Cancelling while closeApp is set exits the
        /// program.
        /// </summary>
        private void rejestracjaToolStripMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitCursor.Show();
            AktywacjaInfoPitDialog dlg = new AktywacjaInfoPitDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.RodzajAktywacji == AktywacjaInfoPitDialog.RodzajeAktywacji.Premium)
                {
                    ActivationData tempData = new ActivationData();
                    if (ActivateF == null)
                    {
                        ActivateF = new ActivationFunctions(); 
                    }

                    ActivateF.Load();
                    ActivateF.ActivationData.KeyInfo = CryptFunction.Encrypt(String.Format("{0}{1}", DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString()));
                    ActivateF.ActivationData.AppInfo = CryptFunction.Encrypt(dlg.RodzajLicencji);
                    ActivateF.Save();
                    // The static tier takes the dialog's choice at once, without a restart.
                    RodzajLicencji = dlg.RodzajLicencjiEnum;
                    SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Premium, dlg.RodzajLicencjiEnum);
                    CommonDialogs.MessageBoxInfo("Dziękujemy. Program został poprawnie zarejestrowany");
                }
                else
                {
                    // The key and NIP saved here are the values SetActiveStatus checks with
                    // CheckKey and CompareKeyNip.
                    Pity.Properties.Settings.Default.Active = dlg.KodAktywacyjny;
                    Pity.Properties.Settings.Default.Nip = dlg.Nip;
                    Pity.Properties.Settings.Default.Save();
                    RodzajLicencji = LicencjaItem.RodzajLicencji.prof;
                    SetStatusLabel(AktywacjaInfoPitDialog.RodzajeAktywacji.Professional, dlg.RodzajLicencjiEnum);
                    
                    CommonDialogs.MessageBoxInfo("Dziękujemy. Program został poprawnie zarejestrowany");
                }

                closeApp = false;
            }
            else
            {
                if (closeApp)
                {
                    AppExit();
                }
            }

            
        }

        private void toolStripButtonCheckDocument_Click(object sender, EventArgs e)
        {
            checkDocumentToolStripMenuItem_ItemClick(sender, null);
        }

        private void m_DeleteMessageItem_Click_1(object sender, EventArgs e)
        {

        }

        private void eDeklaracje_ItemClick(object sender, ItemClickEventArgs e)
        {
            CommonDialogs.MessageBoxInfo("Ministerstwo Finansów umożliwi wysyłanie Twojej deklaracji PIT pod koniec grudnia 2011 roku.\n\nZapraszamy do pobrania aktualizacji na początku stycznia 2012.");
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez projektanta formularzy

        /// <summary>
        /// Designer setup. It builds the bars, menus and status bar and wires each menu and toolbar
        /// item to its handler, including tags -1 and 1 on back and next for
        /// navigationToolStripButton_ItemClick. It also limits the page box to one character and
        /// attaches the XtraTabControl Selecting and Deselecting handlers and the worker's events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_BarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_SecondBar = new DevExpress.XtraBars.Bar();
            this.newToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.openToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.printToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.checkToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.ClearcheckToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.backToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.stronaToolStripText = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.iloscToolStripLabel = new DevExpress.XtraBars.BarStaticItem();
            this.nextToolStripButton = new DevExpress.XtraBars.BarButtonItem();
            this.m_MainBar = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.newToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.openToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.searchZeznanieToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveAsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.checkZeznanieToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.printToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.printDocumentToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.sendMailToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportToPdfToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.closeToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.execWizardToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.addDocumentToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.checkDocumentToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteDocumentToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.husbendToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.podatnikToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.editPodatnikToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.m_pageThumbsToolStripMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.m_pageLinkToolStripMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.m_messagesToolToolStripMenuItem = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.settingsToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.aboutBoxToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.programHelpToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.taxHelpToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.podrecznikToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.updatesToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpOnLineToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.zgłosProblemToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.rejestracjaToolStripMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.m_StatusBar = new DevExpress.XtraBars.Bar();
            this.m_toolStripStatusLabel = new DevExpress.XtraBars.BarStaticItem();
            this.m_toolStripAktywacjaLabel = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_Images = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_printDialog = new System.Windows.Forms.PrintDialog();
            this.m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.m_tabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlMain)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolTip
            // 
            this.m_toolTip.IsBalloon = true;
            this.m_toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imageList.ImageStream")));
            this.m_imageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_imageList.Images.AddRange(new System.Drawing.Image[] { System.Drawing.SystemIcons.Information.ToBitmap(), System.Drawing.SystemIcons.Warning.ToBitmap(), System.Drawing.SystemIcons.Exclamation.ToBitmap(), System.Drawing.SystemIcons.Error.ToBitmap() });
            this.m_imageList.Images.SetKeyName(0, "Information_16.PNG");
            this.m_imageList.Images.SetKeyName(1, "warning.bmp");
            this.m_imageList.Images.SetKeyName(2, "Control_ErrorProvider.bmp");
            this.m_imageList.Images.SetKeyName(3, "CriticalError_16.PNG");
            // 
            // m_BarManager
            // 
            this.m_BarManager.AllowCustomization = false;
            this.m_BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.m_SecondBar,
            this.m_MainBar,
            this.m_StatusBar});
            this.m_BarManager.DockControls.Add(this.barDockControlTop);
            this.m_BarManager.DockControls.Add(this.barDockControlBottom);
            this.m_BarManager.DockControls.Add(this.barDockControlLeft);
            this.m_BarManager.DockControls.Add(this.barDockControlRight);
            this.m_BarManager.Form = this;
            this.m_BarManager.Images = this.m_Images;
            this.m_BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barSubItem2,
            this.barSubItem3,
            this.barSubItem4,
            this.barSubItem5,
            this.barSubItem6,
            this.barSubItem7,
            this.barSubItem8,
            this.m_toolStripStatusLabel,
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.searchZeznanieToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.checkZeznanieToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printDocumentToolStripMenuItem,
            this.sendMailToolStripMenuItem,
            this.exportToPdfToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.execWizardToolStripMenuItem,
            this.addDocumentToolStripMenuItem,
            this.checkDocumentToolStripMenuItem,
            this.deleteDocumentToolStripMenuItem,
            this.husbendToolStripMenuItem,
            this.podatnikToolStripMenuItem,
            this.editPodatnikToolStripMenuItem,
            this.m_pageThumbsToolStripMenuItem,
            this.m_pageLinkToolStripMenuItem,
            this.barButtonItem19,
            this.m_messagesToolToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.aboutBoxToolStripMenuItem,
            this.programHelpToolStripMenuItem,
            this.taxHelpToolStripMenuItem,
            this.podrecznikToolStripMenuItem,
            this.updatesToolStripMenuItem,
            this.helpOnLineToolStripMenuItem,
            this.zgłosProblemToolStripMenuItem,
            this.rejestracjaToolStripMenuItem,
            this.m_toolStripAktywacjaLabel,
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.printToolStripButton,
            this.helpToolStripButton,
            this.backToolStripButton,
            this.nextToolStripButton,
            this.stronaToolStripText,
            this.barStaticItem1,
            this.iloscToolStripLabel,
            this.checkToolStripButton,
            this.barStaticItem3,
            this.ClearcheckToolStripButton});
            this.m_BarManager.MainMenu = this.m_MainBar;
            this.m_BarManager.MaxItemId = 64;
            this.m_BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit4,
            this.repositoryItemTextEdit5,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit6});
            this.m_BarManager.StatusBar = this.m_StatusBar;
            // 
            // m_SecondBar
            // 
            this.m_SecondBar.BarName = "Tools";
            this.m_SecondBar.DockCol = 0;
            this.m_SecondBar.DockRow = 1;
            this.m_SecondBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_SecondBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.openToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.printToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpToolStripButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkToolStripButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ClearcheckToolStripButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.backToolStripButton, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.stronaToolStripText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.iloscToolStripLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.nextToolStripButton)});
            this.m_SecondBar.OptionsBar.AllowQuickCustomization = false;
            this.m_SecondBar.OptionsBar.DisableClose = true;
            this.m_SecondBar.OptionsBar.DisableCustomization = true;
            this.m_SecondBar.OptionsBar.DrawDragBorder = false;
            this.m_SecondBar.OptionsBar.UseWholeRow = true;
            this.m_SecondBar.Text = "Tools";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Caption = "Nowy";
            this.newToolStripButton.Id = 43;
            this.newToolStripButton.ImageIndex = 0;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newToolStripMenuItem_ItemClick);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Caption = "Otwórz...";
            this.openToolStripButton.Id = 44;
            this.openToolStripButton.ImageIndex = 1;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openToolStripMenuItem_ItemClick);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Caption = "Zapisz";
            this.saveToolStripButton.Id = 45;
            this.saveToolStripButton.ImageIndex = 3;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveToolStripMenuItem_ItemClick);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.Caption = "Drukuj";
            this.printToolStripButton.Id = 46;
            this.printToolStripButton.ImageIndex = 2;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printToolStripMenuItem_ItemClick);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.Caption = "Pomoc";
            this.helpToolStripButton.Id = 47;
            this.helpToolStripButton.ImageIndex = 4;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.programHelpToolStripMenuItem_ItemClick);
            // 
            // checkToolStripButton
            // 
            this.checkToolStripButton.Caption = "Sprawdź formularz";
            this.checkToolStripButton.Id = 59;
            this.checkToolStripButton.ImageIndex = 7;
            this.checkToolStripButton.Name = "checkToolStripButton";
            this.checkToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkDocumentToolStripMenuItem_ItemClick);
            // 
            // ClearcheckToolStripButton
            // 
            this.ClearcheckToolStripButton.Caption = "Wyczyść listę błędów";
            this.ClearcheckToolStripButton.Id = 62;
            this.ClearcheckToolStripButton.ImageIndex = 8;
            this.ClearcheckToolStripButton.Name = "ClearcheckToolStripButton";
            this.ClearcheckToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // backToolStripButton
            // 
            this.backToolStripButton.Caption = "Poprzednia strona";
            this.backToolStripButton.Id = 50;
            this.backToolStripButton.ImageIndex = 6;
            this.backToolStripButton.Name = "backToolStripButton";
            this.backToolStripButton.Tag = -1;
            this.backToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.navigationToolStripButton_ItemClick);
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem3.Caption = "strona";
            this.barStaticItem3.Id = 60;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // stronaToolStripText
            // 
            this.stronaToolStripText.Caption = "Numer strony";
            this.stronaToolStripText.Edit = this.repositoryItemTextEdit3;
            this.stronaToolStripText.EditValue = 0;
            this.stronaToolStripText.Id = 52;
            this.stronaToolStripText.Name = "stronaToolStripText";
            this.stronaToolStripText.Width = 20;
            this.stronaToolStripText.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.stronaToolStripText_HiddenEditor);
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.MaxLength = 1;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem1.Caption = "z";
            this.barStaticItem1.Id = 53;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // iloscToolStripLabel
            // 
            this.iloscToolStripLabel.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.iloscToolStripLabel.Caption = "0";
            this.iloscToolStripLabel.Id = 56;
            this.iloscToolStripLabel.Name = "iloscToolStripLabel";
            this.iloscToolStripLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // nextToolStripButton
            // 
            this.nextToolStripButton.Caption = "Następna strona";
            this.nextToolStripButton.Id = 51;
            this.nextToolStripButton.ImageIndex = 5;
            this.nextToolStripButton.Name = "nextToolStripButton";
            this.nextToolStripButton.Tag = 1;
            this.nextToolStripButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.navigationToolStripButton_ItemClick);
            // 
            // m_MainBar
            // 
            this.m_MainBar.BarName = "Main menu";
            this.m_MainBar.DockCol = 0;
            this.m_MainBar.DockRow = 0;
            this.m_MainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_MainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8)});
            this.m_MainBar.OptionsBar.AllowQuickCustomization = false;
            this.m_MainBar.OptionsBar.DisableClose = true;
            this.m_MainBar.OptionsBar.DisableCustomization = true;
            this.m_MainBar.OptionsBar.DrawDragBorder = false;
            this.m_MainBar.OptionsBar.UseWholeRow = true;
            this.m_MainBar.Text = "Main menu";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Plik";
            this.barSubItem1.Id = 1;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.openToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.searchZeznanieToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveAsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkZeznanieToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printDocumentToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.sendMailToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportToPdfToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.closeToolStripMenuItem)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Caption = "Nowy zestaw";
            this.newToolStripMenuItem.Id = 10;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newToolStripMenuItem_ItemClick);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Caption = "Otwórz...";
            this.openToolStripMenuItem.Id = 11;
            this.openToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openToolStripMenuItem_ItemClick);
            // 
            // searchZeznanieToolStripMenuItem
            // 
            this.searchZeznanieToolStripMenuItem.Caption = "Szukaj zestawu...";
            this.searchZeznanieToolStripMenuItem.Id = 12;
            this.searchZeznanieToolStripMenuItem.Name = "searchZeznanieToolStripMenuItem";
            this.searchZeznanieToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.searchZeznanieToolStripMenuItem_ItemClick);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Caption = "Zapisz...";
            this.saveToolStripMenuItem.Id = 13;
            this.saveToolStripMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveToolStripMenuItem_ItemClick);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Caption = "Zapisz jako...";
            this.saveAsToolStripMenuItem.Id = 14;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveAsToolStripMenuItem_ItemClick);
            // 
            // checkZeznanieToolStripMenuItem
            // 
            this.checkZeznanieToolStripMenuItem.Caption = "Sprawdź zestaw";
            this.checkZeznanieToolStripMenuItem.Id = 15;
            this.checkZeznanieToolStripMenuItem.Name = "checkZeznanieToolStripMenuItem";
            this.checkZeznanieToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkZeznanieToolStripMenuItem_ItemClick);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Caption = "Drukuj zestaw...";
            this.printToolStripMenuItem.Id = 16;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printToolStripMenuItem_ItemClick);
            // 
            // printDocumentToolStripMenuItem
            // 
            this.printDocumentToolStripMenuItem.Caption = "Print dokument";
            this.printDocumentToolStripMenuItem.Id = 17;
            this.printDocumentToolStripMenuItem.Name = "printDocumentToolStripMenuItem";
            this.printDocumentToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.printDocumentToolStripMenuItem_ItemClick);
            // 
            // sendMailToolStripMenuItem
            // 
            this.sendMailToolStripMenuItem.Caption = "Wyślij mailem...";
            this.sendMailToolStripMenuItem.Id = 18;
            this.sendMailToolStripMenuItem.Name = "sendMailToolStripMenuItem";
            this.sendMailToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.sendMailToolStripMenuItem_ItemClick);
            // 
            // exportToPdfToolStripMenuItem
            // 
            this.exportToPdfToolStripMenuItem.Caption = "Eksportuj do PDF...";
            this.exportToPdfToolStripMenuItem.Id = 19;
            this.exportToPdfToolStripMenuItem.Name = "exportToPdfToolStripMenuItem";
            this.exportToPdfToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportToPdfToolStripMenuItem_ItemClick);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Caption = "Zamknij zestaw";
            this.closeToolStripMenuItem.Id = 20;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.closeToolStripMenuItem_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Kreator";
            this.barSubItem2.Id = 2;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.execWizardToolStripMenuItem)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // execWizardToolStripMenuItem
            // 
            this.execWizardToolStripMenuItem.Caption = "Uruchom kreator zestawu...";
            this.execWizardToolStripMenuItem.Id = 21;
            this.execWizardToolStripMenuItem.Name = "execWizardToolStripMenuItem";
            this.execWizardToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.execWizardToolStripMenuItem_ItemClick);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Formularz";
            this.barSubItem3.Id = 3;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addDocumentToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.checkDocumentToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteDocumentToolStripMenuItem)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // addDocumentToolStripMenuItem
            // 
            this.addDocumentToolStripMenuItem.Caption = "Dodaj formularz";
            this.addDocumentToolStripMenuItem.Id = 22;
            this.addDocumentToolStripMenuItem.Name = "addDocumentToolStripMenuItem";
            this.addDocumentToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addDocumentToolStripMenuItem_ItemClick);
            // 
            // checkDocumentToolStripMenuItem
            // 
            this.checkDocumentToolStripMenuItem.Caption = "Sprawdź";
            this.checkDocumentToolStripMenuItem.Id = 23;
            this.checkDocumentToolStripMenuItem.Name = "checkDocumentToolStripMenuItem";
            this.checkDocumentToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.checkDocumentToolStripMenuItem_ItemClick);
            // 
            // deleteDocumentToolStripMenuItem
            // 
            this.deleteDocumentToolStripMenuItem.Caption = "Usuń formularz";
            this.deleteDocumentToolStripMenuItem.Id = 24;
            this.deleteDocumentToolStripMenuItem.Name = "deleteDocumentToolStripMenuItem";
            this.deleteDocumentToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteDocumentToolStripMenuItem_ItemClick);
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Dane identyfikacyjne";
            this.barSubItem4.Id = 4;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.husbendToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.podatnikToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editPodatnikToolStripMenuItem)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // husbendToolStripMenuItem
            // 
            this.husbendToolStripMenuItem.Caption = "Wstaw dane podatnika";
            this.husbendToolStripMenuItem.Id = 25;
            this.husbendToolStripMenuItem.Name = "husbendToolStripMenuItem";
            this.husbendToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.husbendToolStripMenuItem_ItemClick);
            // 
            // podatnikToolStripMenuItem
            // 
            this.podatnikToolStripMenuItem.Caption = "Wstaw dane małżonka";
            this.podatnikToolStripMenuItem.Id = 26;
            this.podatnikToolStripMenuItem.Name = "podatnikToolStripMenuItem";
            this.podatnikToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.podatnikToolStripMenuItem_ItemClick);
            // 
            // editPodatnikToolStripMenuItem
            // 
            this.editPodatnikToolStripMenuItem.Caption = "Edytuj dane podatników...";
            this.editPodatnikToolStripMenuItem.Id = 27;
            this.editPodatnikToolStripMenuItem.Name = "editPodatnikToolStripMenuItem";
            this.editPodatnikToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editPodatnikToolStripMenuItem_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Widok";
            this.barSubItem5.Id = 5;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_pageThumbsToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_pageLinkToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_messagesToolToolStripMenuItem)});
            this.barSubItem5.Name = "barSubItem5";
            this.barSubItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // m_pageThumbsToolStripMenuItem
            // 
            this.m_pageThumbsToolStripMenuItem.Caption = "Miniaturki stron";
            this.m_pageThumbsToolStripMenuItem.Id = 28;
            this.m_pageThumbsToolStripMenuItem.Name = "m_pageThumbsToolStripMenuItem";
            this.m_pageThumbsToolStripMenuItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_pageThumbsToolStripMenuItem_CheckedChanged);
            // 
            // m_pageLinkToolStripMenuItem
            // 
            this.m_pageLinkToolStripMenuItem.Caption = "Łącza do stron";
            this.m_pageLinkToolStripMenuItem.Id = 29;
            this.m_pageLinkToolStripMenuItem.Name = "m_pageLinkToolStripMenuItem";
            this.m_pageLinkToolStripMenuItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_pageLinkToolStripMenuItem_CheckedChanged);
            // 
            // m_messagesToolToolStripMenuItem
            // 
            this.m_messagesToolToolStripMenuItem.Caption = "Okno uwag";
            this.m_messagesToolToolStripMenuItem.Id = 31;
            this.m_messagesToolToolStripMenuItem.Name = "m_messagesToolToolStripMenuItem";
            this.m_messagesToolToolStripMenuItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.m_messagesToolToolStripMenuItem_CheckedChanged);
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "Opcje";
            this.barSubItem6.Id = 6;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsToolStripMenuItem)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Caption = "Ustawienia...";
            this.settingsToolStripMenuItem.Id = 32;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.settingsToolStripMenuItem_ItemClick);
            // 
            // barSubItem7
            // 
            this.barSubItem7.Caption = "eDeklaracje";
            this.barSubItem7.Id = 7;
            this.barSubItem7.Name = "barSubItem7";
            this.barSubItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eDeklaracje_ItemClick);
            // 
            // barSubItem8
            // 
            this.barSubItem8.Caption = "Pomoc";
            this.barSubItem8.Id = 8;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutBoxToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.programHelpToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.taxHelpToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.podrecznikToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.updatesToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpOnLineToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zgłosProblemToolStripMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.rejestracjaToolStripMenuItem)});
            this.barSubItem8.Name = "barSubItem8";
            // 
            // aboutBoxToolStripMenuItem
            // 
            this.aboutBoxToolStripMenuItem.Caption = "O programie...";
            this.aboutBoxToolStripMenuItem.Id = 34;
            this.aboutBoxToolStripMenuItem.Name = "aboutBoxToolStripMenuItem";
            this.aboutBoxToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.aboutBoxToolStripMenuItem_ItemClick);
            // 
            // programHelpToolStripMenuItem
            // 
            this.programHelpToolStripMenuItem.Caption = "Pomoc do programu...";
            this.programHelpToolStripMenuItem.Id = 35;
            this.programHelpToolStripMenuItem.Name = "programHelpToolStripMenuItem";
            this.programHelpToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.programHelpToolStripMenuItem_ItemClick);
            // 
            // taxHelpToolStripMenuItem
            // 
            this.taxHelpToolStripMenuItem.Caption = "O podatkach...";
            this.taxHelpToolStripMenuItem.Enabled = false;
            this.taxHelpToolStripMenuItem.Id = 36;
            this.taxHelpToolStripMenuItem.Name = "taxHelpToolStripMenuItem";
            this.taxHelpToolStripMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.taxHelpToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.taxHelpToolStripMenuItem_ItemClick);
            // 
            // podrecznikToolStripMenuItem
            // 
            this.podrecznikToolStripMenuItem.Caption = "Podręcznik...";
            this.podrecznikToolStripMenuItem.Id = 37;
            this.podrecznikToolStripMenuItem.Name = "podrecznikToolStripMenuItem";
            this.podrecznikToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.podrecznikToolStripMenuItem_ItemClick);
            // 
            // updatesToolStripMenuItem
            // 
            this.updatesToolStripMenuItem.Caption = "Aktualizacja automatyczna...";
            this.updatesToolStripMenuItem.Id = 38;
            this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
            this.updatesToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.updatesToolStripMenuItem_ItemClick);
            // 
            // helpOnLineToolStripMenuItem
            // 
            this.helpOnLineToolStripMenuItem.Caption = "Pomoc On-Line...";
            this.helpOnLineToolStripMenuItem.Id = 39;
            this.helpOnLineToolStripMenuItem.Name = "helpOnLineToolStripMenuItem";
            this.helpOnLineToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.helpOnLineToolStripMenuItem_ItemClick);
            // 
            // zgłosProblemToolStripMenuItem
            // 
            this.zgłosProblemToolStripMenuItem.Caption = "Zgłoś problem...";
            this.zgłosProblemToolStripMenuItem.Id = 40;
            this.zgłosProblemToolStripMenuItem.Name = "zgłosProblemToolStripMenuItem";
            this.zgłosProblemToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zgłosProblemToolStripMenuItem_ItemClick);
            // 
            // rejestracjaToolStripMenuItem
            // 
            this.rejestracjaToolStripMenuItem.Caption = "Rejestracja programu...";
            this.rejestracjaToolStripMenuItem.Id = 41;
            this.rejestracjaToolStripMenuItem.Name = "rejestracjaToolStripMenuItem";
            this.rejestracjaToolStripMenuItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.rejestracjaToolStripMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rejestracjaToolStripMenuItem_ItemClick);
            // 
            // m_StatusBar
            // 
            this.m_StatusBar.BarName = "Status bar";
            this.m_StatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.m_StatusBar.DockCol = 0;
            this.m_StatusBar.DockRow = 0;
            this.m_StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.m_StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_toolStripStatusLabel),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_toolStripAktywacjaLabel)});
            this.m_StatusBar.OptionsBar.AllowQuickCustomization = false;
            this.m_StatusBar.OptionsBar.DisableCustomization = true;
            this.m_StatusBar.OptionsBar.DrawDragBorder = false;
            this.m_StatusBar.OptionsBar.DrawSizeGrip = true;
            this.m_StatusBar.OptionsBar.UseWholeRow = true;
            this.m_StatusBar.Text = "Status bar";
            // 
            // m_toolStripStatusLabel
            // 
            this.m_toolStripStatusLabel.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_toolStripStatusLabel.Caption = "Gotowe";
            this.m_toolStripStatusLabel.Id = 9;
            this.m_toolStripStatusLabel.Name = "m_toolStripStatusLabel";
            this.m_toolStripStatusLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // m_toolStripAktywacjaLabel
            // 
            this.m_toolStripAktywacjaLabel.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.m_toolStripAktywacjaLabel.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_toolStripAktywacjaLabel.Caption = "PIT-OPP 2011 @ Belvator";
            this.m_toolStripAktywacjaLabel.Id = 42;
            this.m_toolStripAktywacjaLabel.Name = "m_toolStripAktywacjaLabel";
            this.m_toolStripAktywacjaLabel.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1016, 67);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 643);
            this.barDockControlBottom.Size = new System.Drawing.Size(1016, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 67);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 576);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1016, 67);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 576);
            // 
            // m_Images
            // 
            this.m_Images.ImageSize = new System.Drawing.Size(32, 32);
            this.m_Images.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_Images.ImageStream")));
            this.m_Images.Images.SetKeyName(0, "new(1).png");
            this.m_Images.Images.SetKeyName(1, "open.png");
            this.m_Images.Images.SetKeyName(2, "print.png");
            this.m_Images.Images.SetKeyName(3, "save.png");
            this.m_Images.Images.SetKeyName(4, "pomoc.png");
            this.m_Images.Images.SetKeyName(5, "next32(1).png");
            this.m_Images.Images.SetKeyName(6, "back32(1).png");
            this.m_Images.Images.SetKeyName(7, "check32.png");
            this.m_Images.Images.SetKeyName(8, "Erase32.png");
            // 
            // barButtonItem19
            // 
            this.barButtonItem19.Caption = "barButtonItem19";
            this.barButtonItem19.Id = 30;
            this.barButtonItem19.Name = "barButtonItem19";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.AutoHeight = false;
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.AutoHeight = false;
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.AutoHeight = false;
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // m_printDialog
            // 
            this.m_printDialog.UseEXDialog = true;
            // 
            // m_backgroundWorker
            // 
            this.m_backgroundWorker.WorkerReportsProgress = true;
            this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_backgroundWorker_DoWork);
            this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_backgroundWorker_RunWorkerCompleted);
            this.m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_backgroundWorker_ProgressChanged);
            // 
            // m_tabControlMain
            // 
            this.m_tabControlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControlMain.Location = new System.Drawing.Point(0, 67);
            this.m_tabControlMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_tabControlMain.Name = "m_tabControlMain";
            this.m_tabControlMain.Size = new System.Drawing.Size(1016, 576);
            this.m_tabControlMain.TabIndex = 4;
            this.m_tabControlMain.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.m_tabControlMain_Selecting);
            this.m_tabControlMain.Deselecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.m_tabControlMain_Deselecting);
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.barStaticItem2.Caption = "z";
            this.barStaticItem2.Id = 53;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 666);
            this.Controls.Add(this.m_tabControlMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.m_BarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControlMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

	}
}
