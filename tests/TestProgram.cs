using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Pity.Dialogs;

namespace Pity.Tests
{
    /// <summary>
    /// Prepares a test as Program.Main prepares the program: Polish culture, the PDF font resolver
    /// and the OPP settings; and makes the main window the program would run.
    /// </summary>
    internal static class TestProgram
    {
        private static bool s_ready;

        public static void Setup()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            // As once the main window is shown: splash screens close by themselves.
            FormMain.m_formMainShow = true;
            if (s_ready)
                return;
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new Classes.FontResolver();
            OppSettings.GetOppSettings();
            // As the README start command: the update server stand-in serves the program's own
            // version, so the check each main window makes at start finds nothing to report.
            string served = System.IO.Path.Combine(Document.GetPathToSoftware(), "served");
            System.IO.Directory.CreateDirectory(served);
            System.IO.File.WriteAllText(System.IO.Path.Combine(served, "PityUpdate.txt"), Utility.RegistryInfo.GetVersion());
            string url = string.Format("http://127.0.0.1:{0}/", FreePort());
            new UpdateServer.FolderServer(served, url).Start();
            Properties.Settings.Default["Updates_URL"] = url;
            s_ready = true;
        }

        /// <summary>A new main window, registered where the program's code looks for it.</summary>
        public static FormMain NewFormMain()
        {
            Setup();
            FormMain form = new FormMain();
            Program.m_formMain = form;
            // Waits for the window's splash screen to close (on its timer): X calls from two
            // threads at once crash Mono's drawing.
            ((Thread)typeof(FormMain).GetField("m_splThread", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Join();
            return form;
        }
    
        /// <summary>
        /// Runs an action that opens modal windows (dialogs, message boxes) as a user would meet
        /// them: each modal window is handed once to answer, which fills it in and closes it (e.g.
        /// by setting DialogResult). Message boxes are closed with OK/Yes and their texts returned.
        /// </summary>
        public static List<string> WhileModal(Action action, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // Windows of other threads (the splash screen) are not this test's.
                    if (form.InvokeRequired || !form.Modal || !form.Visible || seen.Contains(form))
                        continue;
                    seen.Add(form);
                    if (form.GetType().FullName.Contains("MessageBox"))
                    {
                        messages.Add(MessageText(form));
                        form.DialogResult = HasButton(form, "Yes") ? DialogResult.Yes : DialogResult.OK;
                    }
                    else
                    {
                        try
                        {
                            if (answer == null)
                                form.DialogResult = DialogResult.Cancel;
                            else
                                answer(form);
                        }
                        catch (Exception ex)
                        {
                            messages.Add("answer failed: " + ex);
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        private static string MessageText(Form form)
        {
            string text = form.Text;
            for (Type t = form.GetType(); t != typeof(Form); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (f.FieldType == typeof(string))
                        text += "\n" + f.GetValue(form);
            return text;
        }

        private static bool HasButton(Form form, string text)
        {
            foreach (Control c in form.Controls)
                if (c is Button && c.Text.Replace("&", "") == text)
                    return true;
            return false;
        }

        /// <summary>Runs a FormMain menu handler (a private ItemClick handler) as a click does.</summary>
        public static List<string> Click(FormMain form, string handler, Action<Form> answer = null)
        {
            return WhileModal(() => Invoke(form, handler, null, null), answer);
        }

        /// <summary>
        /// "Nowy zestaw": answers AddDocumentDialog with the master form, the filing-mode radio
        /// button (by name; null keeps the default) and the attachment counters ("PIT_O_Document" = 1).
        /// </summary>
        public static List<string> NewSet(FormMain form, DocType master, string radio, params object[] counters)
        {
            return Click(form, "newToolStripMenuItem_ItemClick", dlg =>
            {
                ComboBox combo = (ComboBox)Find(dlg, "m_comboBox");
                combo.SelectedItem = master;
                if (radio != null)
                    ((RadioButton)Find(dlg, radio)).PerformClick();
                for (int i = 0; i < counters.Length; i += 2)
                    ((NumericUpDown)Find(dlg, (string)counters[i])).Value = (int)counters[i + 1];
                ((Button)Find(dlg, "buttonOK")).PerformClick();
            });
        }

        public static Control Find(Control parent, string name)
        {
            Control[] found = parent.Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// A new set as the New menu makes it (without FormMain): AddDocumentDialog with the main
        /// form and attachment counts chosen, then Compute.
        /// </summary>
        public static Documents NewDocuments(DocType main, params DocType[] attachments)
        {
            Documents docs = new Documents();
            AddDocumentDialog dlg = new AddDocumentDialog(docs);
            ((ComboBox)Find(dlg, "m_comboBox")).SelectedItem = main;
            Control panel = Find(dlg, "m_panel");
            foreach (DocType t in attachments)
                ((NumericUpDown)panel.Controls[t.ToString()]).Value++;
            dlg.Compute();
            return docs;
        }

        /// <summary>Commits a value as PageField.UpdateField does after its input check.</summary>
        public static void Commit(Document doc, string name, object value)
        {
            PageField pf = doc.GetField(name);
            pf.SetValue(value);
            doc.Validate(pf);
        }

        /// <summary>Clicks a box on its page as PagePanel does (a check box ticks, other boxes open their editor).</summary>
        public static PageField ClickBox(Document doc, string name)
        {
            PageField field = doc.GetField(name);
            foreach (Page page in doc.Pages)
                for (int i = 0; i < page.GetFieldCount(); i++)
                    if (page.GetField(i) == field)
                        page.PagePanel.EditField(i, null);
            return field;
        }

        /// <summary>The main window's tab captions in order; the start page by its name, "startPage".</summary>
        public static List<string> Tabs(FormMain form)
        {
            List<string> tabs = new List<string>();
            foreach (XtraTabPage page in form.m_tabControlMain.TabPages)
                tabs.Add(page.Name == "startPage" ? "startPage" : page.Text);
            return tabs;
        }

        /// <summary>An instance field's value (private ones too), declared on the object's type or a base type.</summary>
        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>
        /// Calls an instance method (private ones too, e.g. an event handler), declared on the
        /// object's type or a base type, with the given arguments; returns its result.
        /// </summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>A TCP port no one listens on now (for a stand-in server).</summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Runs the window messages (as the program's loop does) until done or the time is up.</summary>
        public static void WaitUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Puts the program's Data folder back as it was when disposed.</summary>
        public static IDisposable KeepDataFolder()
        {
            return new DataFolderSnapshot();
        }

        private sealed class DataFolderSnapshot : IDisposable
        {
            private readonly string m_folder = System.IO.Path.Combine(Document.GetPathToSoftware(), "Data");
            private readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>();

            public DataFolderSnapshot()
            {
                if (System.IO.Directory.Exists(m_folder))
                    foreach (string f in System.IO.Directory.GetFiles(m_folder))
                        m_files[f] = System.IO.File.ReadAllBytes(f);
            }

            public void Dispose()
            {
                if (System.IO.Directory.Exists(m_folder))
                    foreach (string f in System.IO.Directory.GetFiles(m_folder))
                        if (!m_files.ContainsKey(f))
                            System.IO.File.Delete(f);
                foreach (KeyValuePair<string, byte[]> f in m_files)
                    System.IO.File.WriteAllBytes(f.Key, f.Value);
            }
        }

        /// <summary>Prints a document on a controller that renders its pages into images.</summary>
        public static Bitmap[] Render(PrintDocument document)
        {
            PreviewPrintController controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return Array.ConvertAll(controller.GetPreviewPageInfo(), p => (Bitmap)p.Image);
        }

        /// <summary>
        /// Stands in for a printer (a device the test machines lack): Mono's System.Drawing lists
        /// the printers of CUPS, reloading the list at each look, and refuses margins and paper
        /// sizes while there is none. For the time of a test its list keeps one more printer,
        /// "Pity", the default; PreviewPrintController renders its pages (A4 at 100 dpi).
        /// </summary>
        public sealed class Printer : IDisposable
        {
            private static readonly Type Unix = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            private static readonly BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
            private readonly Dictionary<string, object> m_kept = new Dictionary<string, object>();

            /// <summary>Mono's list of printers, which keeps "Pity" when it is reloaded.</summary>
            private sealed class Printers : Hashtable
            {
                public override void Clear()
                {
                    object pity = this["Pity"];
                    base.Clear();
                    this["Pity"] = pity;
                }
            }

            public Printer()
            {
                Type printer = typeof(PrinterSettings).Assembly.GetType("System.Drawing.Printing.SysPrn+Printer");
                Printers printers = new Printers();
                printers["Pity"] = Activator.CreateInstance(printer, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { "", "", "", "" }, null);
                Set("installed_printers", printers);
                Set("cups_installed", true);
                Set("default_printer", "Pity");
            }

            private void Set(string field, object value)
            {
                m_kept[field] = Unix.GetField(field, Static).GetValue(null);
                Unix.GetField(field, Static).SetValue(null, value);
            }

            public void Dispose()
            {
                foreach (KeyValuePair<string, object> field in m_kept)
                    Unix.GetField(field.Key, Static).SetValue(null, field.Value);
            }
        }
    }
}
