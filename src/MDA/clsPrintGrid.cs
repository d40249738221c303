/*
 * Prints a DataTable as a titled grid through the standard print dialog and PrintDocument paging.
 * Print splits the title into lines, resets the paging state and starts the job. PrintDocument
 * then calls PrintPage once per page, and the fields carry state from one call to the next. IRow
 * is the next row to draw, and ColWid is measured on the first page and reused on every later
 * page. The title lines are printed only on the page that begins with row 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MDA
{
    /// <summary>
    /// Prints a grid plot's table: the title lines, then the column headings and the rows, over
    /// as many pages as they need. Columns wider than the page together are narrowed to fit.
    /// </summary>
    public class clsPrintGrid
    {
        public Font fntTitle = new Font("Arial", 12, FontStyle.Bold);
        public Font fntGrid = new Font("Arial", 9);

        private string[] Titles;
        private DataTable DT;
        private float[] ColWid;
        private int IRow;

        /// <summary>nHeaders is the number of title lines the table's title takes at least.</summary>
        public void Print(string strTitle, int nHeaders, DataTable DTI)
        {
            PrintDocument pd = new PrintDocument();
            PrintDialog dlg = new PrintDialog();
            dlg.Document = pd;
            dlg.UseEXDialog = true;
            if (dlg.ShowDialog() != DialogResult.OK) return;

            string[] Lines = strTitle.Split('\n');
            // The title is padded with blank lines to at least nHeaders lines; for example, a
            // one-line title with nHeaders 3 becomes the title plus two blanks.
            Titles = new string[Math.Max(nHeaders, Lines.Length)];
            for (int i = 0; i < Titles.Length; i++) Titles[i] = i < Lines.Length ? Lines[i] : "";
            DT = DTI;
            IRow = 0;
            ColWid = null;
            // The first title line names the print job, and an empty title gives "Grid Plot".
            pd.DocumentName = strTitle.Length > 0 ? Lines[0] : "Grid Plot";
            // Each call attaches the handler to a new PrintDocument, so handlers do not pile up
            // across prints.
            pd.PrintPage += PrintPage;
            pd.Print();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle mb = e.MarginBounds;
            float y = mb.Top;
            float hRow = fntGrid.GetHeight(g) + 2;
            // NoWrap together with ellipsis trimming cuts text that is too wide for its column,
            // instead of wrapping it into the row below.
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Trimming = StringTrimming.EllipsisCharacter;

            if (ColWid == null) SetColumnWidths(g, mb.Width);
            if (IRow == 0)
            {
                foreach (string s in Titles)
                {
                    // TrimEnd removes the carriage return that is left behind when "\r\n" text is
                    // split on '\n'.
                    g.DrawString(s.TrimEnd('\r'), fntTitle, Brushes.Black, mb.Left, y);
                    y += fntTitle.GetHeight(g);
                }
                y += hRow / 2;
            }
            // Column headings on every page.
            float x = mb.Left;
            for (int c = 0; c < DT.Columns.Count; c++)
            {
                g.DrawString(DT.Columns[c].ColumnName.Replace("\n", " "), fntGrid, Brushes.Black, new RectangleF(x, y, ColWid[c], hRow), sf);
                x += ColWid[c];
            }
            y += hRow;
            g.DrawLine(Pens.Black, mb.Left, y, x, y);
            // Rows are drawn while the next one still fits above the bottom margin; the rest carry
            // over to the next page.
            while (IRow < DT.Rows.Count && y + hRow <= mb.Bottom)
            {
                x = mb.Left;
                for (int c = 0; c < DT.Columns.Count; c++)
                {
                    g.DrawString(DT.Rows[IRow][c].ToString(), fntGrid, Brushes.Black, new RectangleF(x, y, ColWid[c], hRow), sf);
                    x += ColWid[c];
                }
                y += hRow;
                IRow++;
            }
            // Setting HasMorePages to true makes PrintDocument call PrintPage again for the next
            // page.
            e.HasMorePages = IRow < DT.Rows.Count;
        }

        private void SetColumnWidths(Graphics g, int IPageWid)
        {
            float Total = 0;
            ColWid = new float[DT.Columns.Count];
            for (int c = 0; c < DT.Columns.Count; c++)
            {
                // Each width is the widest of the heading and all cell texts, plus half a line
                // height of padding.
                ColWid[c] = g.MeasureString(DT.Columns[c].ColumnName.Replace("\n", " "), fntGrid).Width;
                foreach (DataRow rw in DT.Rows)
                    ColWid[c] = Math.Max(ColWid[c], g.MeasureString(rw[c].ToString(), fntGrid).Width);
                ColWid[c] += fntGrid.GetHeight(g) / 2;
                Total += ColWid[c];
            }
            // Columns are only ever narrowed, each in proportion. For example, widths 300 and 500
            // on a 600 page total 800 and become 225 and 375.
            if (Total > IPageWid)
                for (int c = 0; c < ColWid.Length; c++) ColWid[c] = ColWid[c] * IPageWid / Total;
        }
    }
}
