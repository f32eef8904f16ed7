using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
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

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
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
            MethodInfo m = typeof(FormMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return WhileModal(() => m.Invoke(form, new object[] { null, null }), answer);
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
