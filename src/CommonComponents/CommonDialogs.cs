/*
 * Thin static wrappers around DevExpress XtraMessageBox that give every error, info, success and
 * yes/no box one caption: the assembly title, optionally followed by " - " and a per-call title.
 * Error boxes use the exclamation icon and info and success boxes the asterisk icon. Only
 * MessageBoxYesNo returns the user's choice.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace CommonComponents
{
    public class CommonDialogs
    {
        public CommonDialogs()
        {
        }

        public static void MessageBoxError(string sError)
        {
            XtraMessageBox.Show(sError, AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void MessageBoxError(string sTitle, string sError)
        {
            // The caption becomes "<AssemblyTitle> - <sTitle>", so a title "App" with sTitle
            // "Import" gives "App - Import".
            XtraMessageBox.Show(sError, string.Format("{0} - {1}", AssemblyTitle, sTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void MessageBoxInfo(string sTitle, string sInfo)
        {
            XtraMessageBox.Show(sInfo, string.Format("{0} - {1}", AssemblyTitle, sTitle), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void MessageBoxInfo(string sInfo)
        {
            XtraMessageBox.Show(sInfo, AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void MessageBoxDone()
        {
            XtraMessageBox.Show("Zakończono pomyślnie.", AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void MessageBoxSaveDone()
        {
            XtraMessageBox.Show("Dane zapisano pomyślnie.", AssemblyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static DialogResult MessageBoxYesNo(string sMessage)
        {
            // Button1 is Yes, so pressing Enter answers Yes.
            return XtraMessageBox.Show(sMessage, AssemblyTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The title is read again on every access. GetExecutingAssembly is the assembly holding
        /// this class, so the title comes from this library's attributes and not from the
        /// application that calls it.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // This fallback applies when the attribute is absent or its Title is empty: it
                // uses the file name of the assembly's CodeBase without its extension.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }
    }
}
