/*
 * Starts the application. It sets the thread's number format and Polish culture, installs the
 * PDFsharp font resolver, loads settings and registers optional DevExpress skins. It then runs the
 * main form, and StartUpdate is called only after that form's message loop ends.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using DevExpress.Skins;
using System.Threading;
using System.Globalization;
using DevExpress.Utils;

namespace Pity
{
	static class Program
	{
		public static FormMain m_formMain;

		/// <summary>
		/// Główny punkt wejścia aplikacji.
		/// </summary>
		[STAThread]
        static void Main()
        {
            // changed to ',' separator
            CultureInfo ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            // Replaced three lines later by a fresh pl-PL culture, so this clone is not the
            // culture that stays in effect.
            ci.NumberFormat.NumberDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture = ci;

            // set culture settings
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");


            // PDFsharp reads its fonts through this resolver (no GDI font access under Mono).
            PdfSharp.Fonts.GlobalFontSettings.FontResolver = new Classes.FontResolver();

            // read settings
            OppSettings.GetOppSettings();

            // Skins are registered before form skinning is enabled and before any form is created.
            RegisterSkins();
            SkinManager.EnableFormSkins();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            
            m_formMain = new FormMain();
            
            Application.Run(m_formMain);

            // Runs after Application.Run returns, when the main form has closed.
            m_formMain.StartUpdate();

        }

        // register skins
        private static void RegisterSkins()
        {
            // Each skin library is optional. If its file is absent, that skin set is skipped.
            string dll = System.IO.Path.Combine( Utility.RegistryInfo.GetPathToSoftware(), "DevExpress.BonusSkins.v11.1.dll");
            // do sprawdzenia czy istnieje
            if (System.IO.File.Exists(dll))
            {
                // Loaded by path, and its static Register method is invoked through reflection, so
                // the library is not a compile-time reference.
                Assembly bonus = Assembly.LoadFrom(dll);
                Type t_style = bonus.GetType("DevExpress.UserSkins.BonusSkins");
                MethodInfo mi_style = t_style.GetMethod("Register");
                mi_style.Invoke(null, null);
            }

            // Repeats the same lookup and registration for the second skin library.
            dll = System.IO.Path.Combine(Utility.RegistryInfo.GetPathToSoftware(), "DevExpress.OfficeSkins.v11.1.dll");
            // do sprawdzenia czy istnieje
            if (System.IO.File.Exists(dll))
            {
                Assembly bonus = Assembly.LoadFrom(dll);
                Type t_style = bonus.GetType("DevExpress.UserSkins.OfficeSkins");
                MethodInfo mi_style = t_style.GetMethod("Register");
                mi_style.Invoke(null, null);
            }


        }


	}
}
