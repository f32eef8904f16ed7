// Stand-in for O2S Components PDFView4NET and PDFRender4NET (commercial PDF viewer and renderer,
// served by no package registry). A PDF renderer is not rebuilt here: the page sizes are read
// from the PDF with PDFsharp, and a page is shown or returned as a white page of that size.
// Paths may use the Windows separator, as the callers build them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDFView4NET
{
    public enum PDFZoomMode { FitToWidth }

    public enum UserInteractiveWorkMode { Hand }

    /// <summary>A loaded PDF file.</summary>
    public class PDFDocument
    {
        public string SerialNumber { get; set; }

        /// <summary>Reads the file as a PDF; a missing or broken file throws.</summary>
        public void Load(string fileName)
        {
            PdfPages.Read(fileName);
        }

        internal static string LocalPath(string fileName)
        {
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    internal static class PdfPages
    {
        public static SizeF[] Read(string fileName)
        {
            using (PdfDocument pdf = PdfReader.Open(PDFDocument.LocalPath(fileName), PdfDocumentOpenMode.InformationOnly))
            {
                SizeF[] sizes = new SizeF[pdf.PageCount];
                for (int i = 0; i < sizes.Length; i++)
                    sizes[i] = new SizeF((float)pdf.Pages[i].Width.Point, (float)pdf.Pages[i].Height.Point);
                return sizes;
            }
        }
    }

    /// <summary>Shows one page of a PDFDocument as a white page.</summary>
    public class PDFPageView : Panel
    {
        public PDFPageView()
        {
            BackColor = Color.White;
        }

        public PDFDocument Document { get; set; }
        public int PageNumber { get; set; }
        public PDFZoomMode ZoomMode { get; set; }
        public UserInteractiveWorkMode WorkMode { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
    }
}

namespace O2S.Components.PDFRender4NET
{
    using O2S.Components.PDFView4NET;

    /// <summary>Renders the pages of a PDF file to images (white pages of the right size).</summary>
    public class PDFFile
    {
        private SizeF[] m_pageSizes;

        public string SerialNumber { get; set; }

        public static PDFFile Open(string fileName)
        {
            PDFFile file = new PDFFile();
            file.m_pageSizes = PdfPages.Read(fileName);
            return file;
        }

        public Bitmap GetPageImage(int pageNumber, double dpi)
        {
            SizeF size = m_pageSizes[pageNumber];
            Bitmap image = new Bitmap((int)Math.Round(size.Width * dpi / 72.0), (int)Math.Round(size.Height * dpi / 72.0));
            image.SetResolution((float)dpi, (float)dpi);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.White);
            return image;
        }
    }
}
