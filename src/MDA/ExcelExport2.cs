using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace MDA
{
    /// <summary>
    /// Writes a plot's data as an Excel XML workbook (SpreadsheetML 2003): one worksheet, a title
    /// row, then the data; numbers go in as numbers. Excel opens the file without being present
    /// here.
    /// </summary>
    public class ExcelExport2
    {
        /// <summary>File to write; when empty the user is asked for it.</summary>
        public string strFile = "";

        /// <summary>Worksheet strWS from column titles ColTit[0..NCols-1] and data Dat[row, column].</summary>
        public void OutputExcel(string strWS, int NCols, int NRows, string[] ColTit, string[,] Dat)
        {
            string[,] Cells = new string[NRows + 1, NCols];
            for (int c = 0; c < NCols; c++)
            {
                Cells[0, c] = ColTit[c];
                for (int r = 0; r < NRows; r++) Cells[r + 1, c] = Dat[r, c];
            }
            Write(strWS, Cells);
        }

        /// <summary>Worksheet strWS with the column headings and shown values of a grid.</summary>
        public void OutputExcel2(string strWS, DataGridView DG, int NCols, int NRows)
        {
            string[,] Cells = new string[NRows + 1, NCols];
            for (int c = 0; c < NCols; c++)
            {
                Cells[0, c] = DG.Columns[c].HeaderText;
                for (int r = 0; r < NRows; r++)
                {
                    object v = DG.Rows[r].Cells[c].FormattedValue;
                    Cells[r + 1, c] = v == null ? "" : v.ToString();
                }
            }
            Write(strWS, Cells);
        }

        private void Write(string strWS, string[,] Cells)
        {
            if (strFile.Length == 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "Export to Excel";
                dlg.Filter = "Excel XML Spreadsheet (*.xml)|*.xml|All Files (*.*)|*.*";
                dlg.FileName = strWS + ".xml";
                if (dlg.ShowDialog() != DialogResult.OK) return;
                strFile = dlg.FileName;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            sb.Append("<Worksheet ss:Name=\"" + SecurityElement.Escape(strWS.Length > 0 ? strWS : "Sheet1") + "\">\r\n<Table>\r\n");
            for (int r = 0; r < Cells.GetLength(0); r++)
            {
                sb.Append("<Row>");
                for (int c = 0; c < Cells.GetLength(1); c++)
                {
                    string s = Cells[r, c] ?? "";
                    double d;
                    if (r > 0 && double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                        sb.Append("<Cell><Data ss:Type=\"Number\">" + d.ToString("R", CultureInfo.InvariantCulture) + "</Data></Cell>");
                    else
                        sb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(s) + "</Data></Cell>");
                }
                sb.Append("</Row>\r\n");
            }
            sb.Append("</Table>\r\n</Worksheet>\r\n</Workbook>\r\n");
            File.WriteAllText(strFile, sb.ToString(), Encoding.UTF8);
        }
    }
}
