/*
 * Supplies fixed Polish strings for the Microsoft ReportViewer WinForms control through
 * IReportViewerMessages. A viewer given an instance of this class shows these texts on its
 * toolbar, menus, search box and progress message in place of its built-in ones. Every property is
 * a read-only getter that returns a constant string, so there is no state and no call order to
 * respect.
 */
using Microsoft.Reporting.WinForms;

namespace Pity.Classes
{
	/// <summary>
	/// Reportviewer w wersji do kraju (Polish)
	/// </summary>
	public class ReportViewerMessages : IReportViewerMessages
	{
		#region IReportViewerMessages Members

		/// <summary>
		/// Each toolbar tooltip and its matching menu-item text return the same string, so a button
		/// and its menu entry read alike. The pairs are Back, DocumentMap, Export, PageSetup,
		/// PrintLayout, Print, Refresh, Stop and Zoom.
		/// </summary>
		public string BackButtonToolTip
		{
			get { return "Powrót"; }
		}

		public string BackMenuItemText
		{
			get { return "Powrót"; }
		}

		public string ChangeCredentialsText
		{
			get { return "Zmiana uwierzytelniania."; }
		}

		public string CurrentPageTextBoxToolTip
		{
			get { return "Aktualna strona"; }
		}

		public string DocumentMapButtonToolTip
		{
			get { return "Plan dokumentu"; }
		}

		public string DocumentMapMenuItemText
		{
			get { return "Plan dokumentu"; }
		}

		public string ExportButtonToolTip
		{
			get { return "Zapisz jako..."; }
		}

		public string ExportMenuItemText
		{
			get { return "Zapisz jako..."; }
		}

		public string FalseValueText
		{
			get { return "Nieprawidłowa wartość"; }
		}

		/// <summary>
		/// The Find text and tooltip share one word, and FindNext does the same with its own word.
		/// </summary>
		public string FindButtonText
		{
			get { return "Szukaj"; }
		}

		public string FindButtonToolTip
		{
			get { return "Szukaj"; }
		}

		public string FindNextButtonText
		{
			get { return "Następny"; }
		}

		public string FindNextButtonToolTip
		{
			get { return "Następny"; }
		}

		public string FirstPageButtonToolTip
		{
			get { return "Pierwsza strona"; }
		}

		public string LastPageButtonToolTip
		{
			get { return "Ostatnia strona"; }
		}

		public string NextPageButtonToolTip
		{
			get { return "Następna Strona"; }
		}

		public string NoMoreMatches
		{
			get { return "Brak wyników spełniających podane kryteria."; }
		}

		public string NullCheckBoxText
		{
			get { return "NullCheckBoxText."; }
		}

		public string NullCheckBoxToolTip
		{
			get { return "NullCheckBoxToolTip."; }
		}

		public string NullValueText
		{
			get { return "NullValueText."; }
		}

		public string PageOf
		{
			// This is the word shown between the current page number and the page count, for
			// example "3 z 10".
			get { return "z"; }
		}

		public string PageSetupButtonToolTip
		{
			get { return "Ustawienia strony"; }
		}

		public string PageSetupMenuItemText
		{
			get { return "Ustawienia strony"; }
		}

		public string ParameterAreaButtonToolTip
		{
			get { return "ParameterAreaButtonToolTip."; }
		}

		public string PasswordPrompt
		{
			get { return "PasswordPrompt."; }
		}

		public string PreviousPageButtonToolTip
		{
			get { return "Poprzednia strona"; }
		}

		public string PrintButtonToolTip
		{
			get { return "Drukuj"; }
		}

		public string PrintLayoutButtonToolTip
		{
			get { return "Układ wydruku"; }
		}

		public string PrintLayoutMenuItemText
		{
			get { return "Układ wydruku"; }
		}

		public string PrintMenuItemText
		{
			get { return "Drukuj"; }
		}

		public string ProgressText
		{
			get { return "Generowanie raportu..."; }
		}

		public string RefreshButtonToolTip
		{
			get { return "Odśwież"; }
		}

		public string RefreshMenuItemText
		{
			get { return "Odśwież"; }
		}

		/// <summary>
		/// This reuses the same word as the Find button, so the search box and the button match.
		/// </summary>
		public string SearchTextBoxToolTip
		{
			get { return "Szukaj"; }
		}

		public string SelectAValue
		{
			get { return "SelectAValue."; }
		}

		public string SelectAll
		{
			get { return "Zaznacz wszystko"; }
		}

		public string StopButtonToolTip
		{
			get { return "Zatrzymaj"; }
		}

		public string StopMenuItemText
		{
			get { return "Zatrzymaj"; }
		}

		public string TextNotFound
		{
			get { return "Szukany element nie został odnaleziony."; }
		}

		public string TotalPagesToolTip
		{
			get { return "Licza stron"; }
		}

		public string TrueValueText
		{
			get { return "TrueValueText."; }
		}

		public string UserNamePrompt
		{
			get { return "UserNamePrompt."; }
		}

		public string ViewReportButtonText
		{
			get { return "Pokaż raport"; }
		}

		public string ViewReportButtonToolTip
		{
			get { return "Pokaż raport"; }
		}

		public string ZoomControlToolTip
		{
			get { return "Powiększenie"; }
		}

		public string ZoomMenuItemText
		{
			get { return "Powiększenie"; }
		}

		public string ZoomToPageWidth
		{
			get { return "Szerokość strony"; }
		}

		public string ZoomToWholePage
		{
			get { return "Cała strona"; }
		}

		#endregion
	}
}
