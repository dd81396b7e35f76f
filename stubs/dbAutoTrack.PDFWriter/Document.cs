// Remplaçant (stand-in) de la bibliothèque dbAutoTrack.PDFWriter, qu'aucun registre ne sert.
// Il ne porte que les membres qu'appellent FacturePdf et MecaniquePdf (frmFacturation) et confie
// le vrai travail à PDFsharp 6.2.4 : pages A4 en points, y croissant vers le bas depuis le haut.
using System.Collections.Generic;
using System.IO;
using dbAutoTrack.PDFWriter.Graphics;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace dbAutoTrack.PDFWriter
{
    public enum PageSize { A4 }

    public enum PageOrientation { Portrait }

    /// <summary>
    /// Document PDF : ses métadonnées et ses pages, écrits dans un flux par Generate.
    /// </summary>
    public class Document
    {
        public string Title = "";
        public string Author = "";
        public string Creator = "";
        public List<Page> Pages = new List<Page>();

        /// <summary>
        /// Écrit le PDF dans le flux, qui reste ouvert pour l'appelant.
        /// </summary>
        public void Generate(Stream flux)
        {
            PdfDocument pdf = new PdfDocument();
            pdf.Info.Title = Title;
            pdf.Info.Author = Author;
            pdf.Info.Creator = Creator;
            foreach (Page page in Pages)
            {
                PdfPage pdfPage = pdf.AddPage();
                pdfPage.Width = XUnit.FromPoint(page.Width);
                pdfPage.Height = XUnit.FromPoint(page.Height);
                using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                {
                    page.Graphics.Dessiner(gfx);
                }
            }
            pdf.Save(flux, false);
        }
    }

    /// <summary>
    /// Une page, dont Graphics garde les dessins jusqu'à la génération du document.
    /// </summary>
    public class Page
    {
        public PDFGraphics Graphics = new PDFGraphics();
        public float Width;
        public float Height;

        public Page(PageSize taille, PageOrientation orientation)
        {
            // A4 en points (210 x 297 mm), en portrait
            XSize format = PdfSharp.PageSizeConverter.ToSize(PdfSharp.PageSize.A4);
            Width = (float)format.Width;
            Height = (float)format.Height;
        }
    }
}
