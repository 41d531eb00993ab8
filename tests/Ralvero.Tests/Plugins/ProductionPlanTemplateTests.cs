using System;
using System.IO;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.ProductionPlanPlugin;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    public class ProductionPlanTemplateTests
    {
        /// <summary>
        /// A workbook written from the shipped template as ProductionPlanExcel writes it reads back: the day row
        /// continues from the start date up to the cleared columns, and the second plan block sits 7 rows down.
        /// </summary>
        [Fact]
        public void WrittenPlanWorkbookReadsBack()
        {
            var template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "ProductionPlanTemplate.xlsm");
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsm");
            try
            {
                ExcelEPPlus.Write(path, template, book =>
                {
                    var refs = new PlanExcelCellReferences(book);
                    refs.DaySumDate.Cell.SetValue(new DateTime(2026, 5, 1).ToOADate());
                    refs.BeginDay.Cell.Offset(0, 3, 100, 100).SetValue(null);
                    refs.PlanId.Cell.Offset(7, 0).SetValue("P2");
                    refs.DayPlanCount.Cell.Offset(7, 2).SetValue(15);
                }).IfFalseThenException();

                ExcelEPPlus.Read(path, book =>
                {
                    var refs = new PlanExcelCellReferences(book);
                    Assert.Equal(new DateTime(2026, 5, 3), DateTime.FromOADate(refs.DaySumDate.Cell.Offset(0, 2).GetValue(0.0)));
                    Assert.True(refs.DaySumDate.Cell.Offset(0, 3).GetValue("").IsNullOrWhiteSpace());
                    Assert.Equal("P2", refs.PlanId.Cell.Offset(7, 0).GetValue(""));
                    Assert.Equal(15, refs.DayPlanCount.Cell.Offset(7, 2).GetValue(0));
                });
            }
            finally { File.Delete(path); }
        }
    }
}
