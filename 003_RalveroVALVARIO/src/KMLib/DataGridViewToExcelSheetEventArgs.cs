using System;
using OfficeOpenXml;
using WinForm = System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>A sheet DataGridViewToExcel has written and the grid it was written from.</summary>
    public class DataGridViewToExcelSheetEventArgs : EventArgs
    {
        public DataGridViewToExcelSheetEventArgs(ExcelWorksheet sheet, WinForm.DataGridView grid)
        {
            Sheet = sheet;
            Grid = grid;
        }

        public ExcelWorksheet Sheet { get; }
        public WinForm.DataGridView Grid { get; }
    }
}
