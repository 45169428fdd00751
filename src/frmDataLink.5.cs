using System;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace DataLink
{
    public partial class frmDataLink : Form
    {
        /// <summary>
        /// Struct, so assigning or passing a point copies both fields.
        /// </summary>
        private struct t_ChartPoint
        {
        public DateTime X;
        public Double Y;
        }
    }

}
