/*
 * A wizard form that remembers the user's choices for each step and turns a list of collected
 * results into documents. Step state lives in static fields: m_oPages holds one saved slot per
 * step position and m_iCurrentPage indexes it. Next and Back save the shown page's name, radio
 * choice, opcjaRozliczenia and attachments into the current slot before moving, and SetActive
 * restores them when the same page returns to that position. The static AddMaster, AddChild,
 * Replace and Remove methods build the result list, which Compute turns into documents. Creating a
 * new form resets all this static state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Reflection;

namespace Wizard
{
    public class MyWizardForm : WizardForm
    {
        private Pity.Documents m_docs;
        /// <summary>
        /// One slot per step position, indexed by m_iCurrentPage; the constructor fills nine slots,
        /// so the index must stay in 0..8.
        /// </summary>
        public static List<WizardOptionPage> m_oPages = new List<WizardOptionPage>();
        public static int m_iCurrentPage = 0;
        /// <summary>
        /// Loaded once by the constructor from the embedded resource and queried by
        /// GetXmlKreatorInfoText.
        /// </summary>
        public XmlDocument XmlKreatorInfo = new XmlDocument();

        /// <summary>
        /// Called when a page becomes visible. If the slot for the current position was last saved
        /// from a page with this control's Name, its saved radioButtonN is checked and, for
        /// attachment pages, the saved entries are restored. Otherwise radioButton1 is checked. A
        /// missing radio control is skipped.
        /// </summary>
        public static void SetActive(UserControl c)
        {
            WizardOptionPage oOption = m_oPages[m_iCurrentPage];
            if (oOption.strPageName == c.Name)
            {
                RadioButton oRadio = (RadioButton)c.Controls[string.Format("radioButton{0}", oOption.radio)];
                if (oRadio != null)
                {
                    oRadio.Checked = true;
                }

                // Only controls whose direct base type is AttachmentWizardPage count as attachment
                // pages; a deeper subclass would not match.
                if (c.GetType().BaseType == typeof(AttachmentWizardPage))
                {
                    AttachmentWizardPage oAtachPage = (AttachmentWizardPage)c;
                    oAtachPage.ShowAttachment();
                    oAtachPage.AttachmentCtrl.SetAttachmentInfo(oOption.aInfo);
                }
            }
            else
            {
                RadioButton oRadio = (RadioButton)c.Controls["radioButton1"];
                if (oRadio != null)
                {
                    oRadio.Checked = true;
                }

                if (c.GetType().BaseType == typeof(AttachmentWizardPage))
                {
                    AttachmentWizardPage oAtachPage = (AttachmentWizardPage)c;
                    oAtachPage.ShowAttachment();
                }
            }
        }

        /// <summary>
        /// Saves the shown page's state into the current slot, then advances the position by one.
        /// Only radioButton1 to radioButton4 are examined and the lowest checked one wins; if none
        /// is checked, the slot keeps its previous radio number.
        /// </summary>
        public static void Next(UserControl c)
        {
            WizardOptionPage oOption = m_oPages[m_iCurrentPage];

            oOption.strPageName = c.Name;
            for (int i = 1; i <= 4; ++i)
            {
                RadioButton oRadio = (RadioButton)c.Controls[string.Format("radioButton{0}", i)];
                if (oRadio != null && oRadio.Checked)
                {
                    oOption.radio = i;
                    break;
                }
            }

            // An exact type match, so subclasses of SposobRozliczeniaPage are not read.
            if (c.GetType() == typeof(SposobRozliczeniaPage))
            {
                oOption.opcjaRozliczenia = (c as SposobRozliczeniaPage).OpcjaRozliczenia;
            }

            if (c.GetType().BaseType == typeof(AttachmentWizardPage))
            {
                AttachmentWizardPage oAtachPage = (AttachmentWizardPage)c;
                oOption.aInfo = oAtachPage.AttachmentCtrl.GetAttachmentInfo();
            }
            ++m_iCurrentPage;
        }

        /// <summary>
        /// Saves state exactly as Next does, then steps back one position and returns the page name
        /// stored in that earlier slot for the caller to show. Expects a position above 0, since
        /// the earlier slot is read after the decrement.
        /// </summary>
        public static string Back(UserControl c)
        {
            WizardOptionPage oOption = m_oPages[m_iCurrentPage];

            oOption.strPageName = c.Name;
            for (int i = 1; i <= 4; ++i)
            {
                RadioButton oRadio = (RadioButton)c.Controls[string.Format("radioButton{0}", i)];
                if (oRadio != null && oRadio.Checked)
                {
                    oOption.radio = i;
                    break;
                }
            }

            if (c.GetType() == typeof(SposobRozliczeniaPage))
            {
                oOption.opcjaRozliczenia = (c as SposobRozliczeniaPage).OpcjaRozliczenia;
            }

            if (c.GetType().BaseType == typeof(AttachmentWizardPage))
            {
                AttachmentWizardPage oAtachPage = (AttachmentWizardPage)c;
                oOption.aInfo = oAtachPage.AttachmentCtrl.GetAttachmentInfo();
            }

            --m_iCurrentPage;
            oOption = m_oPages[m_iCurrentPage];

            return oOption.strPageName;
        }

        /// <summary>
        /// Ordered results consumed by Compute; a master must be added before the children meant to
        /// attach to it.
        /// </summary>
        static private List<DocWizardResult> m_docWizardResultList = new List<DocWizardResult>();
        static public List<DocWizardResult> DocWizardResultList
        {
            get { return MyWizardForm.m_docWizardResultList; }
        }
        
        /// <summary>
        /// Reads slot 1 whatever the current position is. Returns false only when that slot was
        /// saved from "SposobRozliczeniaPage" with radio 2 and the wizard has left position 0.
        /// Every other case returns true, including a slot never saved, whose page name is null.
        /// </summary>
        public static bool GetPodatnik()
        {
            WizardOptionPage oOption = MyWizardForm.m_oPages[1];
            return !(oOption.radio == 2 && MyWizardForm.m_iCurrentPage != 0 && oOption.strPageName == "SposobRozliczeniaPage");
        }

        /// <summary>
        /// The overloads differ only in which of sposobRozliczenia and opcjaRozliczenia they set;
        /// the others keep default values, and a zero sposobRozliczenia makes Compute use the
        /// shorter AddDocument call.
        /// </summary>
        public static void AddMaster(Pity.DocType t, bool bPodatnik)
        {
            DocWizardResult r = new DocWizardResult();
            r.bPodatnik = bPodatnik;
            r.bMaster = true;
            r.docType = t;
            m_docWizardResultList.Add(r);
        }
        public static void AddMaster(Pity.DocType t, Pity.OpcjaRozliczenia opcjaRozliczenia, bool bPodatnik)
        {
            DocWizardResult r = new DocWizardResult();
            r.bPodatnik = bPodatnik;
            r.bMaster = true;
            r.docType = t;
            r.opcjaRozliczenia = opcjaRozliczenia;
            m_docWizardResultList.Add(r);
        }
        public static void AddMaster(Pity.DocType t, Pity.SposobRozliczenia sposobRozliczenia, bool bPodatnik)
        {
            DocWizardResult r = new DocWizardResult();
            r.bPodatnik = bPodatnik;
            r.bMaster = true;
            r.docType = t;
            r.sposobRozliczenia = sposobRozliczenia;
            m_docWizardResultList.Add(r);
        }
        public static void AddMaster(Pity.DocType t, Pity.SposobRozliczenia sposobRozliczenia, Pity.OpcjaRozliczenia opcjaRozliczenia, bool bPodatnik)
        {
            DocWizardResult r = new DocWizardResult();
            r.bPodatnik = bPodatnik;
            r.bMaster = true;
            r.docType = t;
            r.sposobRozliczenia = sposobRozliczenia;
            r.opcjaRozliczenia = opcjaRozliczenia;
            m_docWizardResultList.Add(r);
        }

        /// <summary>
        /// Adds a non-master result; Compute attaches it to the nearest master added before it.
        /// </summary>
        public static void AddChild(Pity.DocType t, bool bPodatnik)
        {
            DocWizardResult r = new DocWizardResult();
            r.bPodatnik = bPodatnik;
            r.bMaster = false;
            r.docType = t;
            m_docWizardResultList.Add(r);
        }

        public static void Clear()
        {
            m_docWizardResultList.Clear();
        }

        /// <summary>
        /// Changes the type of the first result of type ot only; later results of that type keep
        /// it.
        /// </summary>
        public static void Replace(Pity.DocType ot, Pity.DocType nt)
        {
            for (int i = 0; i < m_docWizardResultList.Count; ++i)
            {
                DocWizardResult dwr = m_docWizardResultList[i];

                if (dwr.docType == ot)
                {
                    m_docWizardResultList[i].docType = nt;
                    break;
                }
            }

        }

        /// <summary>
        /// Removes only the first result of the type; GetCount shows how many remain.
        /// </summary>
        public static void Remove(Pity.DocType t)
        {
            for (int i = 0; i < m_docWizardResultList.Count; ++i)
            {
                DocWizardResult dwr = m_docWizardResultList[i];

                if (dwr.docType == t)
                {
                    m_docWizardResultList.RemoveAt(i);
                    break;
                }
            }

        }

        public static int GetCount(Pity.DocType t)
        {
            int iCount = 0;
            foreach (DocWizardResult d in m_docWizardResultList)
            {
                if (d.docType == t)
                {
                    ++iCount;
                }
            }
            return iCount;
        }

        /// <summary>
        /// Creates documents in list order. A result with non-zero sposobRozliczenia goes through
        /// the longer AddDocument overload, which also takes opcjaRozliczenia. Each master becomes
        /// the current master, and each later non-master is added to it as a child, with the master
        /// revalidated after every child. A non-master before any master is created but attached to
        /// nothing. Example: Master A, Child B, Master C, Child D attaches B to A and D to C.
        /// </summary>
        public void Compute()
        {
            Pity.Document docMaster = null;

            foreach (DocWizardResult d in DocWizardResultList)
            {
                Pity.Document doc;
                if (d.sposobRozliczenia != 0)
                {
                    doc = m_docs.AddDocument(d.bMaster, d.docType, d.bPodatnik, d.sposobRozliczenia, d.opcjaRozliczenia);
                }
                else
                {
                    doc = m_docs.AddDocument(d.bMaster, d.docType, d.bPodatnik);
                }

                // Relies on the created document's own IsMaster answer rather than on d.bMaster.
                if (doc.IsMaster())
                {
                    docMaster = doc;
                }
                else if (docMaster != null)
                {
                    docMaster.AddChild(doc);
                    docMaster.Validate(null);
                }

            }
        }

        /// <summary>
        /// Resets the shared static step state and the result list, then creates nine slots that
        /// each default to radio 1.
        /// </summary>
        public MyWizardForm(Pity.Documents docs)
        {
            m_docs = docs;
            m_oPages.Clear();
            m_iCurrentPage = 0;
            Clear();

            for (int k = 0; k < 9; ++k)
            {
                WizardOptionPage wp = new WizardOptionPage();
                wp.radio = 1;
                m_oPages.Add(wp);
            }

            // Must run before the pages are added: it moves the separator to Y 455, and the base
            // OnControlAdded sizes each page down to that Y, so pages become 455 high instead of
            // the base form's 337.
            InitializeComponent();

            // Adding these controls fires the base OnControlAdded, which registers each one that
            // is a WizardPage in this order; single-step Next and Back moves follow that order.
            Controls.AddRange(new Control[] {
				new GeneralPage(),
				new SposobRozliczeniaPage(),
				new DzialalnoscPage(),
				new DzialalnoscLPage(),
				new BudowlanePage(),
				new InnePage(),
				new InnePit36Page(),
				new MaloletniPage(),
				new ZagranicaPage(),
				new FinishPage()});

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The resource name must exactly match the embedded XML file's manifest name, or
            // GetManifestResourceStream returns null.
            StreamReader tr = new StreamReader(assembly.GetManifestResourceStream("Pity.Wizard.kreator_info.xml"));

            XmlKreatorInfo.Load(tr);
        }

        /// <summary>
        /// Builds an XPath from both names by plain concatenation and returns the inner text of the
        /// first option element under the matching page element.
        /// </summary>
        public string GetXmlKreatorInfoText(string pageName, string controlName)
        {
            string xmlPath = "pages/page[@name='" + pageName + "']/option[@name='" + controlName + "']";
            XmlElement xn = (XmlElement)XmlKreatorInfo.SelectSingleNode(xmlPath);
            return xn.InnerText;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Repositions the inherited buttons for the taller 630x500 client area; Finish shares
        /// Next's spot because only one of them is visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.m_backButton.Location = new System.Drawing.Point(383, 463);
            this.m_nextButton.Location = new System.Drawing.Point(458, 463);
            this.m_cancelButton.Location = new System.Drawing.Point(543, 463);
            this.m_finishButton.Location = new System.Drawing.Point(458, 463);
            this.m_separator.Location = new System.Drawing.Point(0, 455);
            this.m_separator.Size = new System.Drawing.Size(630, 2);

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(630, 500);
            this.Name = "MyWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kreator PIT ";


            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code


    }
}
