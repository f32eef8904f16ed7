using System;
using System.Diagnostics;

using CommonComponents;

namespace Pity
{
    public class SendMail
    {
        public SendMail()
        {
        }

        /// <summary>
        /// The subject and body are percent-escaped, with null treated as empty. The address is
        /// inserted as given.
        /// </summary>
        public static void SendEmail(string emailAddress, string subject, string body)
        {
            WaitCursor.Show();
            try
            {
                string url = "mailto:" + emailAddress
                    + "?subject=" + Uri.EscapeDataString(subject ?? "")
                    + "&body=" + Uri.EscapeDataString(body ?? "");
                // Hands the mailto URI to the registered mail handler. Any failure is shown to the
                // user instead of being thrown.
                Start(new ProcessStartInfo(url));
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxInfo(ex.Message);
            }
        }

        /// <summary>
        /// Process.Start; on Unix a shell-executed URL goes to the desktop's opener, xdg-open, as its
        /// one argument (Mono does not shell-execute URLs there).
        /// </summary>
        public static void Start(ProcessStartInfo startInfo)
        {
            if (startInfo.UseShellExecute && Environment.OSVersion.Platform == PlatformID.Unix)
                startInfo = new ProcessStartInfo("xdg-open", "\"" + startInfo.FileName + "\"") { UseShellExecute = false };
            Process.Start(startInfo);
        }
    }
}
