/*
 * A Windows Forms panel that shows one page of a PDF form and lays that page's fields over it,
 * either for editing or as a read-only preview. Callers give it a Page with SetPage and then call
 * Initialize, which loads the PDF once, sizes the panel, computes the scale factor that every
 * field rectangle goes through, and moves any open editors to match. Mouse moves outline the
 * hovered field, and clicks commit the field being edited and open the one under the cursor.
 * OnPaint draws the fields that are not being edited, a footer and the zoom rectangle.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using O2S.Components.PDFView4NET;

namespace Pity
{
	public class PagePanel : PDFPageView
	{
		private Page m_page;
		/// <summary>
		/// Kept from Initialize so OnMouseMove can draw hover outlines outside OnPaint; Initialize
		/// recreates it each time it runs.
		/// </summary>
		private Graphics m_graphics;
		public ErrorProvider m_error;
		public ToolTip m_toolTip;
		bool m_bEditablePanel; // Oznacza czy jest to panel edycji czy nie
		private float m_scaleFactor = 1.0F;
		/// <summary>
		/// An empty rectangle means no zoom frame is painted.
		/// </summary>
		Rectangle m_zoomRectangle;
		private PDFDocument document;

		public float ScaleFactor { get { return m_scaleFactor; } }
        public Boolean IsScrollable { get; set; }
	
		#region Constructors
		public PagePanel(bool bEditable)
		{
			Control.CheckForIllegalCrossThreadCalls = false;
			m_bEditablePanel = bEditable;
			m_error = new ErrorProvider();
			m_toolTip = new ToolTip();
			m_toolTip.ShowAlways = true;
			m_toolTip.ToolTipIcon = ToolTipIcon.Error;
			m_toolTip.ToolTipTitle = "Błąd:";
			BorderStyle = BorderStyle.FixedSingle;

			
		}

        /// <summary>
        /// The getter always returns true, whatever value was last set.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get { return true; }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            
        }

		protected override void Select(bool directed, bool forward)
		{
			base.Select(directed, forward);
		}
		#endregion

		#region Preparing and destruction
        public Page Page { get { return m_page; } }
		/// <summary>
		/// Every child control whose Tag holds a PageField has its edit cancelled before the
		/// controls are cleared.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			PageField f;
			foreach (Control item in Controls)
			{
				if (item.Tag != null)
				{
					f = (PageField)item.Tag;
					f.CancelEdit();
				}
			}
			m_toolTip.RemoveAll();
			Controls.Clear();
			if (disposing)
			{
				if (m_graphics != null)
				{
					m_graphics.Dispose();
					m_graphics = null;
				}
				m_toolTip.Dispose();
				m_error.Dispose();
			}
			base.Dispose(disposing);
		}

		public void SetPage(Page p) { m_page = p; }
			

		public void Initialize()
		{
			if (m_page == null)
				return;
			#region Prepare pdf file
            // document is only null on the first call, so later calls skip loading and only resize
            // and rescale.
            string strFilePath = Pity.Document.GetPathToSoftware() + m_page.Document.PdfName; // Definiujemy ścieżke do pliku PDF
            
            
            if (document == null) // Jeżeli dokument jest pusty to wczytaj go w przypadku, gdy podglądamy zapisane formularze
            {
                document = new PDFDocument(); // Tworzymy dokument PDF w komponencie
                document.SerialNumber = "YOUR-PDFVIEW4NET-SERIAL-NUMBER"; // Definiujemy numer seryjny licencji
                document.Load(strFilePath); // Wczytujemy plik PDF

                WorkMode = UserInteractiveWorkMode.Hand; // definiujemy sposób interakcji z komponentem przez użytkownika
                SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                Document = document; // Przypisujemy dokument z powrotem do komoponentu do wyświetlenia
                PageNumber = m_page.PageNumber;
            }
            
            
		    // With Width 580 this gives Height 820 after the cast truncates 820.7.
		    Height = (int) (Width*1.415);
		    AutoScroll = false;
		    
			#endregion

			// Passed to each field's ScaleRect. With Width 580, 1152 / 576 gives 2.0.
			m_scaleFactor = 1152.0f / (Width - 4);
			if (m_graphics != null)
			{
				m_graphics.Dispose();
				m_graphics = null;
			}
			m_graphics = Graphics.FromHwndInternal(Handle);



			// Open editor controls are moved and resized so they follow a new width.
			if (m_bEditablePanel)
			{
				for (int i = 0; i < m_page.GetFieldCount(); i++)
				{
					if (m_page.GetField(i).InEditState)
					{
						Rectangle scaled = m_page.GetField(i).ScaleRect(m_scaleFactor);

						m_page.GetField(i).EditControl.Location = scaled.Location;
						m_page.GetField(i).EditControl.Width = scaled.Width;
						m_page.GetField(i).EditControl.Height = scaled.Height;
					}
				}
			}

			Invalidate();
		}

		public void InitZoom()
		{
			ZoomMode = PDFZoomMode.FitToWidth;
		}

		public void SetZoomRectangle(Rectangle r)
		{
			m_zoomRectangle = r;
			Invalidate();
		}
		#endregion

		#region Mouse event handling
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

            Rectangle scaled = Rectangle.Empty;
			bool bContains = false;
			bool bEdit = false;
            PageField field = null;

			int i = 0;

                // If no field is hit, the loop ends with i equal to the field count, which clears
                // any earlier outline below.
                for (i = 0; i < m_page.GetFieldCount(); i++)
                {
                    field = m_page.GetField(i);
                    scaled = field.ScaleRect(m_scaleFactor);

                    bContains = scaled.Contains(e.Location);
                    if (bContains)
                    {
                        bEdit = m_page.GetField(i).InEditState;
                        break;
                    }
                    
                }
                // Invalidating the old rectangle, grown by one pixel so the border is covered,
                // lets the next paint erase the outline drawn straight onto m_graphics.
                if (m_page.LastRectIndex > -1 && m_page.LastRectIndex != i)
                {
                    Rectangle last = m_page.GetField(m_page.LastRectIndex).ScaleRect(m_scaleFactor);
                    last.Inflate(1, 1);
                    Invalidate(last);
                    m_page.LastRectIndex = -1;
                }

                // An outline is drawn only for a field that is not already being edited and is not
                // outlined yet. Read-only fields get gray and the others red.
                if (bContains && !bEdit && m_page.LastRectIndex != i)
                {
                    if ((field.Attribute & Field.FieldAttribute.ReadOnly) == Field.FieldAttribute.ReadOnly)
                    {
                        m_graphics.DrawRectangle(new Pen(Color.Gray, 1.0f), scaled);
                    }
                    else
                    {
                        m_graphics.DrawRectangle(new Pen(Color.Red, 1.0f), scaled);
                    }
                    m_page.LastRectIndex = i;

                }
           
		}

        

		/// <summary>
		/// The synthetic click is at (0,0), so unless a field covers that corner FindField returns
		/// -1 and the click only commits the field being edited.
		/// </summary>
		public void PerformClick()
		{

			this.OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Select();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
            Parent.Focus();
			try
			{
				PageField lastField = null;
				int iPage, curField = 0;

				// FindEditField looks across the whole document for the field that is being
				// edited, which may be on another page.
				if (m_page.Document.FindEditField(out iPage, out curField))
				{
                    lastField = m_page.Document.Pages[iPage].GetField(curField);
				}
                
				
				int desiredField = FindField(e);

                // On PIT-40, field 7 of page 1 (box 8) opens a dialog instead of an in-place
                // editor. Field "7.1" must hold a bool.
                if (m_page.Document.DocType == DocType.PIT_40_Document && desiredField == 7 && m_page.PageNumber == 0)
                {
                    Dialogs.Pit40DaneDialog pit40DaneDialog = new Dialogs.Pit40DaneDialog((Boolean)m_page.Document.GetField("7.1").Value);
                    pit40DaneDialog.Document = m_page.Document;
                    pit40DaneDialog.ReadData("8");
                    if (pit40DaneDialog.ShowDialog() == DialogResult.OK)
                        pit40DaneDialog.UpdatePit("8");
                }
                else
                {
                    EditField(desiredField, lastField);
                }

			}


			catch
			{
			}

			try
			{
                // Y 410 on a client height of 820 gives 0.5, the relative position reported
                // together with the page number.
                if (Parent.Name == "m_panelPreview") // Nowy widok podgladu druku po wlozeniu pdf
                {
				    
				    DocumentPanel dp = (DocumentPanel)(object)Parent;
                    float ff = ((float)e.Y) / ((float)ClientSize.Height);
				    dp.FireDocumentThumbClick(ff, m_page.PageNumber);
				}
			}
			catch  { }

			base.OnMouseClick(e);
		}

		/// <summary>
		/// Passing an empty message clears the error icon and removes all tooltips. Otherwise the
		/// message shows for 5 seconds at the control's lower-right corner.
		/// </summary>
		public void SetError(Control ctrl, string message)
		{
            Point p = new Point(ctrl.Right, ctrl.Bottom);
			m_error.SetError(ctrl, message);
			
			if (string.IsNullOrEmpty(message))
			{
				m_toolTip.RemoveAll();
				return;
			}
			m_toolTip.Show(message, this, p, 5000);
		}

		

		public void EditField(int iField, PageField lastField)
		{
			try
			{

				// The previous field is committed before a new one opens, so only one editor holds
				// unsaved input.
				if (lastField != null)
				{
					lastField.UpdateField();
					SetError(lastField.EditControl, "");
				}


				if (iField != -1)
				{
					PageField field = m_page.GetField(iField);
					field.EditField(m_scaleFactor);
                   
					// A checkbox flips its value on the click itself, if it is enabled, and
					// commits at once instead of staying open for input.
					if (field.GetType() == typeof(PageCheckedField))
					{
						CheckBox chb = (CheckBox)(object)field.EditControl;
						if (chb.Enabled) chb.Checked = !((bool)field.Value);
						lastField = field;
						
						lastField.UpdateField();
						SetError(lastField.EditControl, "");						
					}
                    
				}


			}

			catch (Exception ex)
			{
				// The error is shown on the previous field's control before it is rethrown. When
				// called from OnMouseClick, that method's catch swallows it.
				if (lastField != null)
					SetError(lastField.EditControl, ex.Message);
				throw;
			}
		}
		
		#endregion
		
		

		private int FindField(MouseEventArgs e)
		{
			int field = -1;
			for (int i = 0; i < m_page.GetFieldCount(); i++)
			{
				Rectangle scaled = m_page.GetField(i).ScaleRect(m_scaleFactor);

				// Growing the rectangle by one pixel lets a click on a field's border still hit
				// the field.
				scaled.Inflate(1, 1);
				if (scaled.Contains(e.Location))
				{
					// On a preview panel a hit still returns -1, so clicks there never open an
					// editor.
					if (!m_bEditablePanel)
						break;
					field = i;
					break;
				}
			}
			return field;
		}
		#region Painting-related methods
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
            // The 20-pixel white pen covers a margin along the panel's edges.
            e.Graphics.DrawRectangle(new Pen(Color.White, 20.0F), ClientRectangle);

			if (m_bEditablePanel)
			{
				for (int i = 0; i < m_page.GetFieldCount(); i++)
				{
					// A field being edited is skipped because its edit control shows it.
					if (!m_page.GetField(i).InEditState)
					{
						m_page.GetField(i).Draw(e.Graphics, m_scaleFactor);
					}
				}
			}

			if (m_bEditablePanel)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				// Centred at the bottom of the client area.
				sf.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString(OppSettings.GetManufacturer(), new Font("Arial", 12, GraphicsUnit.Pixel), Brushes.Black, ClientRectangle, sf);
	
			}

			if (!m_zoomRectangle.IsEmpty)
			{
				e.Graphics.DrawRectangle(new Pen(Color.Red, 2.0F), m_zoomRectangle);
			}
		}
		#endregion
	}
}
