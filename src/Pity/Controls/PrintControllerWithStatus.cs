using System.Drawing.Printing;
using System.Windows.Forms;

namespace Pity.Controls
{
	/// <summary>
	/// PrintControllerWithStatus extends StandardPrintController to 
	/// show the status of the document being printed in a form's label.
	/// For previewing, use the standard print controller.
	/// </summary>
	public class PrintControllerWithStatus : StandardPrintController
	{
		#region Private member
		/// <summary>
		/// Optional; every update checks it for null, so the controller also prints with no status
		/// display.
		/// </summary>
		private Label statusBarLabel;
        /// <summary>
        /// Status text shown for the whole print run. Only the two-argument constructor sets it, so
        /// after the default constructor it stays null.
        /// </summary>
        private string opis;
		#endregion

		#region Public properties
		public Label StatusBarLabel 
		{
			get 
			{
				return statusBarLabel;
			}
			set 
			{
				statusBarLabel = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public PrintControllerWithStatus()
		{
		}

		/// <summary>
		/// Constructor that takes a System.Windows.Forms.Label to be used
		/// to display the status of the document being printed.
		/// </summary>
		/// <param name="label"></param>
		public PrintControllerWithStatus(Label label, string opis)
		{
			this.statusBarLabel = label;
            this.opis = opis;
		}
		#endregion

		/// <summary>
		/// Called when the print document's Print() method is called. Updates
		/// the label showing the status. Good place to initialize resources
		/// to be used for printing.
		/// </summary>
		/// <param name="printDoc"></param>
		/// <param name="e"></param>
		public override void OnStartPrint(PrintDocument printDoc, PrintEventArgs e)
		{
			if (statusBarLabel != null) 
			{
				// The description stays visible until OnEndPrint blanks it, so it covers every
				// page of the job.
				statusBarLabel.Text = opis; 
			}
			// The label is updated before the base call, so the text is already visible while the
			// job starts.
			base.OnStartPrint (printDoc, e);
		}


		/// <summary>
		/// Called when the DocumentToPrint's PrintPage() event is called.
		/// If this function returns a non-null graphics object, that object
		/// is used for drawing the page. The graphics object is disposed
		/// by OnEndPage().
		/// </summary>
		/// <param name="printDoc"></param>
		/// <param name="e"></param>
		public override System.Drawing.Graphics OnStartPage(PrintDocument printDoc, PrintPageEventArgs e)
		{
			System.Drawing.Graphics graphics = base.OnStartPage (printDoc, e);
			// Pages are drawn in hundredths of an inch, the unit of .NET's printers. Mono's printer
			// Graphics draws text in points whatever its PageUnit, pictures in its PageUnit, and keeps
			// both from page to page: each page draws in points, scaled to hundredths of an inch.
			if (System.Type.GetType("Mono.Runtime") != null)
			{
				graphics.PageUnit = System.Drawing.GraphicsUnit.Point;
				graphics.Transform = new System.Drawing.Drawing2D.Matrix(0.72f, 0, 0, 0.72f, 0, 0);
			}
			return graphics;
		}


		/// <summary>
		/// Called when the DocumentToPrint's PrintPage() event ends.
		/// Disposes the graphics object returned by OnStartPage().
		/// </summary>
		/// <param name="printDoc"></param>
		/// <param name="e"></param>
		public override void OnEndPage(PrintDocument printDoc, PrintPageEventArgs e)
		{
			base.OnEndPage (printDoc, e);
		}


		/// <summary>
		/// Called when the document is done printing. Updates the status bar
		/// label. Good place to release resources (such as fonts and pens) 
		/// to be used during printing.
		/// </summary>
		/// <param name="printDoc"></param>
		/// <param name="e"></param>
		public override void OnEndPrint(PrintDocument printDoc, PrintEventArgs e)
		{
			if (statusBarLabel != null) 
			{
				// Cleared unconditionally at the end, so a later job never shows a stale
				// description.
				statusBarLabel.Text = "";
			}
			base.OnEndPrint (printDoc, e);
		}
	}
}
