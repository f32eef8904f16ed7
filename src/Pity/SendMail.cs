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
                Process.Start(url);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxInfo(ex.Message);
            }
        }
    }
}
