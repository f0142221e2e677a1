// Stand-in for DGVPrinterHelper.DGVPrinter: a small replacement written for FIBU Light, not the
// original DGVPrinter library. It has only the members the reports (Buchungsjournal, Kassabuch,
// Einnahmen-/Ausgabenrechnung) use and prints a DataGridView as shown: title, visible columns,
// cell colours, fonts and formatted values, footer and page numbers, on the default printer
// through System.Drawing.Printing, without a dialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    public class DGVPrinter
    {
        // Drawing is done in points: Mono's printing Graphics (libgdiplus) places text wrongly in
        // the default unit (1/100 inch) but right in points. K converts 1/100 inch to points.
        private const float K = 0.72f;
        private const float Pad = 2f;

        private readonly PrintDocument document = new PrintDocument();

        // State of one print job, read by the page handler.
        private DataGridView grid;
        private List<DataGridViewColumn> columns;
        private List<DataGridViewRow> rows;
        private int nextRow;
        private int pageNumber;

        public string Title { get; set; }
        public bool PageNumbers { get; set; }
        public bool PageNumberInHeader { get; set; }
        /// <summary>Scale the grid's column widths to the page width (spelled as in the original).</summary>
        public bool PorportionalColumns { get; set; }
        public StringAlignment HeaderCellAlignment { get; set; } = StringAlignment.Near;
        public string Footer { get; set; }
        /// <summary>Space between the last row and the footer line, in 1/100 inch.</summary>
        public float FooterSpacing { get; set; }
        public Font FooterFont { get; set; }
        /// <summary>The page settings the job is printed with, for example Landscape.</summary>
        public PageSettings PageSettings { get { return document.DefaultPageSettings; } }

        /// <summary>Prints the grid on the default printer; several pages when the rows overflow.</summary>
        public void PrintDataGridView(DataGridView dgv)
        {
            if (dgv == null)
                throw new ArgumentNullException("dgv");

            grid = dgv;
            columns = dgv.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            rows = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();
            nextRow = 0;
            pageNumber = 0;

            // Mono hands landscape jobs to CUPS so that every page after the first comes out turned;
            // a portrait paper of swapped size gives the same landscape page without that.
            PageSettings settings = document.DefaultPageSettings;
            if (settings.Landscape && Type.GetType("Mono.Runtime") != null)
            {
                PaperSize paper = settings.PaperSize;
                settings.Landscape = false;
                settings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
            }

            document.DocumentName = string.IsNullOrEmpty(Title) ? dgv.Name : Title;
            document.PrintController = new StandardPrintController();
            document.PrintPage += PrintPage;
            try
            {
                document.Print();
            }
            finally
            {
                document.PrintPage -= PrintPage;
                grid = null;
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Point;
            Rectangle m = e.MarginBounds;
            RectangleF area = new RectangleF(m.X * K, m.Y * K, m.Width * K, m.Height * K);
            Font baseFont = grid.Font;
            Font footerFont = FooterFont ?? baseFont;
            pageNumber++;
            string pageText = PageNumbers ? "Seite " + pageNumber : null;
            float y = area.Top;

            // Header: page number (when asked for there) and title.
            if (pageText != null && PageNumberInHeader)
            {
                float h = footerFont.GetHeight(g);
                DrawText(g, pageText, footerFont, Color.Black, new RectangleF(area.Left, y, area.Width, h),
                    StringAlignment.Far, StringAlignment.Near, false);
                y += h;
            }
            if (!string.IsNullOrEmpty(Title))
            {
                using (Font titleFont = new Font(baseFont.FontFamily, 16f, FontStyle.Bold))
                {
                    float h = g.MeasureString(Title, titleFont, (int)area.Width).Height;
                    DrawText(g, Title, titleFont, Color.Black, new RectangleF(area.Left, y, area.Width, h),
                        StringAlignment.Center, StringAlignment.Near, true);
                    y += h + 8f;
                }
            }

            // Footer line at the bottom: footer text centred, page number on the right.
            float bottom = area.Bottom;
            bool pageInFooter = pageText != null && !PageNumberInHeader;
            if (!string.IsNullOrEmpty(Footer) || pageInFooter)
            {
                float h = footerFont.GetHeight(g);
                RectangleF line = new RectangleF(area.Left, area.Bottom - h, area.Width, h);
                if (!string.IsNullOrEmpty(Footer))
                    DrawText(g, Footer, footerFont, Color.Black, line, StringAlignment.Center, StringAlignment.Near, false);
                if (pageInFooter)
                    DrawText(g, pageText, footerFont, Color.Black, line, StringAlignment.Far, StringAlignment.Near, false);
                bottom = line.Top - FooterSpacing * K;
            }

            // Column widths: the grid's (pixels at 96 dpi, 0.75 point each), or scaled to the page width.
            float[] widths = new float[columns.Count];
            float total = columns.Sum(c => (float)c.Width);
            for (int i = 0; i < columns.Count; i++)
                widths[i] = PorportionalColumns && total > 0 ? columns[i].Width * area.Width / total : columns[i].Width * 0.75f;

            y = PrintHeaderRow(g, area.Left, y, widths);

            // Rows until the page is full; at least one row per page so a tall row cannot stall the job.
            bool printedOne = false;
            while (nextRow < rows.Count)
            {
                DataGridViewRow row = rows[nextRow];
                float h = RowHeight(g, row, widths);
                if (printedOne && y + h > bottom)
                    break;
                float x = area.Left;
                for (int i = 0; i < columns.Count; i++)
                {
                    DataGridViewCell cell = row.Cells[columns[i].Index];
                    DataGridViewCellStyle style = cell.InheritedStyle;
                    string text = Convert.ToString(cell.FormattedValue);
                    DrawCell(g, new RectangleF(x, y, widths[i], h), text, style.Font ?? baseFont,
                        style.BackColor, style.ForeColor, Horizontal(style.Alignment), Vertical(style.Alignment),
                        style.WrapMode == DataGridViewTriState.True);
                    x += widths[i];
                }
                y += h;
                nextRow++;
                printedOne = true;
            }
            e.HasMorePages = nextRow < rows.Count;
        }

        private float PrintHeaderRow(Graphics g, float left, float y, float[] widths)
        {
            float h = 0f;
            for (int i = 0; i < columns.Count; i++)
            {
                DataGridViewCellStyle style = columns[i].HeaderCell.InheritedStyle;
                h = Math.Max(h, TextHeight(g, columns[i].HeaderText, style.Font ?? grid.Font, widths[i], true));
            }
            float x = left;
            for (int i = 0; i < columns.Count; i++)
            {
                DataGridViewCellStyle style = columns[i].HeaderCell.InheritedStyle;
                Color back = style.BackColor.IsEmpty || style.BackColor.A == 0 ? Color.LightGray : style.BackColor;
                DrawCell(g, new RectangleF(x, y, widths[i], h), columns[i].HeaderText, style.Font ?? grid.Font,
                    back, style.ForeColor, HeaderCellAlignment, StringAlignment.Center, true);
                x += widths[i];
            }
            return y + h;
        }

        private float RowHeight(Graphics g, DataGridViewRow row, float[] widths)
        {
            float h = 0f;
            for (int i = 0; i < columns.Count; i++)
            {
                DataGridViewCell cell = row.Cells[columns[i].Index];
                DataGridViewCellStyle style = cell.InheritedStyle;
                h = Math.Max(h, TextHeight(g, Convert.ToString(cell.FormattedValue), style.Font ?? grid.Font,
                    widths[i], style.WrapMode == DataGridViewTriState.True));
            }
            return h;
        }

        private static float TextHeight(Graphics g, string text, Font font, float width, bool wrap)
        {
            float h = font.GetHeight(g);
            if (wrap && !string.IsNullOrEmpty(text))
                h = Math.Max(h, g.MeasureString(text, font, (int)Math.Max(1f, width - 2 * Pad)).Height);
            return h + 2 * Pad;
        }

        private static void DrawCell(Graphics g, RectangleF rect, string text, Font font, Color back, Color fore,
            StringAlignment horizontal, StringAlignment vertical, bool wrap)
        {
            if (!back.IsEmpty && back.A != 0)
                using (SolidBrush brush = new SolidBrush(back))
                    g.FillRectangle(brush, rect);
            RectangleF inner = new RectangleF(rect.X + Pad, rect.Y + Pad, rect.Width - 2 * Pad, rect.Height - 2 * Pad);
            DrawText(g, text, font, fore, inner, horizontal, vertical, wrap);
            using (Pen pen = new Pen(Color.Gray, 0.5f))
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, RectangleF rect,
            StringAlignment horizontal, StringAlignment vertical, bool wrap)
        {
            if (string.IsNullOrEmpty(text))
                return;
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(color.IsEmpty ? Color.Black : color))
            {
                format.Alignment = horizontal;
                format.LineAlignment = vertical;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (!wrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, brush, rect, format);
            }
        }

        private static StringAlignment Horizontal(DataGridViewContentAlignment a)
        {
            if ((a & (DataGridViewContentAlignment.TopCenter | DataGridViewContentAlignment.MiddleCenter
                | DataGridViewContentAlignment.BottomCenter)) != 0)
                return StringAlignment.Center;
            if ((a & (DataGridViewContentAlignment.TopRight | DataGridViewContentAlignment.MiddleRight
                | DataGridViewContentAlignment.BottomRight)) != 0)
                return StringAlignment.Far;
            return StringAlignment.Near;
        }

        private static StringAlignment Vertical(DataGridViewContentAlignment a)
        {
            if ((a & (DataGridViewContentAlignment.TopLeft | DataGridViewContentAlignment.TopCenter
                | DataGridViewContentAlignment.TopRight)) != 0)
                return StringAlignment.Near;
            if ((a & (DataGridViewContentAlignment.BottomLeft | DataGridViewContentAlignment.BottomCenter
                | DataGridViewContentAlignment.BottomRight)) != 0)
                return StringAlignment.Far;
            return StringAlignment.Center;
        }
    }
}
