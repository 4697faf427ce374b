// Stands in for the Infragistics controls: a small replacement built on Windows Forms.
// The exporters write a grid's visible columns and rows to .xls (NPOI) and PDF (PDFsharp).
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Infragistics.Documents.Reports.Report;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Infragistics.Documents.Reports.Report
{
    public enum PageOrientation { Portrait, Landscape }

    /// <summary>
    /// A paper size in points (1/72 inch), portrait.
    /// </summary>
    public class PageSize
    {
        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }

    public static class PageSizes
    {
        public static readonly PageSize A4 = new PageSize(595.28f, 841.89f);

        public static readonly PageSize Letter = new PageSize(612f, 792f);
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Writes an .xls with a header row of column keys and one row per grid row.
        /// </summary>
        public void Export(UltraGrid grid, string fileName)
        {
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            List<UltraGridColumn> columns = grid.VisibleColumns();
            var header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(columns[c].Key);
            }
            foreach (var row in grid.Rows)
            {
                var line = sheet.CreateRow(row.Index + 1);
                for (int c = 0; c < columns.Count; c++)
                {
                    // Every cell is written as text in this stub; Infragistics writes values with
                    // their types.
                    line.CreateCell(c).SetCellValue(row.GetCellText(columns[c]));
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                book.Write(stream);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    public class UltraGridDocumentExporter : Component
    {
        private const double Margin = 36;
        private const double LineHeight = 12;

        public UltraGridDocumentExporter(IContainer container)
        {
            container.Add(this);
        }

        public PageOrientation TargetPaperOrientation { get; set; }

        public PageSize TargetPaperSize { get; set; } = PageSizes.A4;

        /// <summary>
        /// Writes a PDF table of the grid: a header line of column keys, then one line per row,
        /// cells clipped to equal column widths, a new page (with the header again) when full.
        /// </summary>
        public void Export(UltraGrid grid, string fileName, GridExportFileFormat format)
        {
            // The format argument is ignored and PDF is always written; in Infragistics the format
            // chooses the output type.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            }
            bool landscape = TargetPaperOrientation == PageOrientation.Landscape;
            double width = landscape ? TargetPaperSize.Height : TargetPaperSize.Width;
            double height = landscape ? TargetPaperSize.Width : TargetPaperSize.Height;
            var font = new XFont("DejaVu Sans", 8);
            List<UltraGridColumn> columns = grid.VisibleColumns();
            double cellWidth = (width - 2 * Margin) / System.Math.Max(1, columns.Count);

            var document = new PdfDocument();
            XGraphics page = null;
            double y = height;
            foreach (var row in grid.Rows)
            {
                if (y + LineHeight > height - Margin)
                {
                    page?.Dispose();
                    page = NewPage(document, width, height, columns, cellWidth);
                    y = Margin + LineHeight + 2;
                }
                for (int c = 0; c < columns.Count; c++)
                {
                    Cell(page, row.GetCellText(columns[c]), font, Margin + c * cellWidth, y, cellWidth);
                }
                y += LineHeight;
            }
            (page ?? NewPage(document, width, height, columns, cellWidth)).Dispose();
            document.Save(fileName);
        }

        private static XGraphics NewPage(PdfDocument document, double width, double height, List<UltraGridColumn> columns, double cellWidth)
        {
            var pdfPage = document.AddPage();
            pdfPage.Width = XUnit.FromPoint(width);
            pdfPage.Height = XUnit.FromPoint(height);
            var page = XGraphics.FromPdfPage(pdfPage);
            var bold = new XFont("DejaVu Sans", 8, XFontStyleEx.Bold);
            for (int c = 0; c < columns.Count; c++)
            {
                Cell(page, columns[c].Key, bold, Margin + c * cellWidth, Margin, cellWidth);
            }
            page.DrawLine(XPens.Black, Margin, Margin + LineHeight, width - Margin, Margin + LineHeight);
            return page;
        }

        private static void Cell(XGraphics page, string text, XFont font, double x, double y, double width)
        {
            var box = new XRect(x, y, width - 4, LineHeight);
            page.Save();
            page.IntersectClip(box);
            page.DrawString(text, font, XBrushes.Black, box, XStringFormats.TopLeft);
            page.Restore();
        }

        /// <summary>
        /// Gives PDFsharp Debian's DejaVu Sans for every face; bold is simulated.
        /// </summary>
        private class DejaVuFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("DejaVuSans", isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf");
            }
        }
    }
}
