/*
 * Copies a ListView's first columns into a new Excel workbook through Office interop, header texts
 * first and then each item's sub-item texts, and saves it while a progress bar tracks rows. Also
 * declares a time-and-value point.
 */
using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace DataLink
{
    public partial class frmDataLink : Form
    {
        private struct t_ChartPoint
        {
        public DateTime X;
        public Double Y;
        }
    }

}

namespace DataLink
{
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class frmDataLink
    {
        /// <summary>
        /// Writes the first columns of a window's table to an Excel workbook: the header row,
        /// then the rows. False when the file cannot be written.
        /// </summary>
        internal static bool ExportToExcel(ListView table, int columns, string fileName, ProgressBar progressBar)
        {
            bool result = true;
            // Started before the try so the finally can quit Excel even when adding or saving the
            // workbook throws.
            Excel.Application application = new Excel.Application();
            try
            {
                progressBar.Show();
                progressBar.Value = 0;
                progressBar.Maximum = table.Items.Count;
                Excel.Workbook workbook = application.Workbooks.Add();
                Excel.Worksheet worksheet = workbook.Worksheets[1];
                // Excel indexes cells from 1, so table column 0 goes to sheet column 1 and table
                // row 0 to sheet row 2, below the header.
                for (int column = 0; column < columns; column++)
                    worksheet.Cells[1, column + 1] = table.Columns[column].Text;
                for (int row = 0; row < table.Items.Count; row++)
                {
                    progressBar.Value = row;
                    for (int column = 0; column < columns; column++)
                        worksheet.Cells[row + 2, column + 1] = table.Items[row].SubItems[column].Text;
                }
                workbook.SaveAs(fileName);
                workbook.Close();
            }
            catch (System.Exception)
            {
                // Any exception, not only a failed save, ends here with false.
                result = false;
            }
            finally
            {
                application.Quit();
                progressBar.Hide();
            }
            return result;
        }
    }
}
