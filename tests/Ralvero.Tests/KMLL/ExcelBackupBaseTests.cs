/*
 * Calls the protected WritePgWb through a nested subclass and checks the workbook it leaves. Each
 * program with lines gets its own sheet, an empty program gets none, and the default first sheet
 * is removed.
 */
using System.Collections.Generic;
using System.Linq;
using OfficeOpenXml;
using Ralvero.VALVARIO.NcLib;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    public class ExcelBackupBaseTests
    {
        private class Backup : ExcelBackupBase
        {
            public static void Write(ExcelWorkbook wb, Dictionary<string, string[]> pgData) => WritePgWb(wb, pgData);
        }

        [Fact]
        public void EachProgramGetsASheetAndTheFirstSheetGoes()
        {
            using var pkg = new ExcelPackage();
            pkg.Workbook.Worksheets.Add("Sheet1");
            Backup.Write(pkg.Workbook, new Dictionary<string, string[]> { ["O0001"] = new[] { "O0001", "M30" }, ["O0002"] = new string[0] });

            Assert.Equal(new[] { "O0001" }, pkg.Workbook.Worksheets.Select(x => x.Name));
            // Row 2, column 1 holds the second program line, so lines start at row 1 in column A.
            Assert.Equal("M30", pkg.Workbook.Worksheets["O0001"].Cells[2, 1].Value);
        }
    }
}
