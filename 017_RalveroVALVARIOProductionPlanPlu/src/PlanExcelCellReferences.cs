using OfficeOpenXml;

namespace Ralvero.VALVARIO.ProductionPlanPlugin
{
    /// <summary>
    /// The cells of the plan workbook, each found by the defined name of the same name in the
    /// template (Resources\ProductionPlanTemplate.xlsm). Plan cells are those of the first plan;
    /// day cells those of the first day.
    /// </summary>
    class PlanExcelCellReferences
    {
        public class CellReference
        {
            readonly ExcelWorkbook Book;
            readonly string Name;
            public CellReference(ExcelWorkbook book, string name) { Book = book; Name = name; }
            public ExcelRangeBase Cell => Book.Names[Name];
        }

        public CellReference OutputDate, McId, McName, McFullName, Language, SumComment, DaySumDate, DaySumComment, BeginDay,
            PlanId, OrderNo, Client, PartsName, PartsNo, ProcessName, IntensityMode, TotalPlanCount, DeliveryDate, FinishDate, ArrivalDate, StartDate,
            ExpirationDate, AutoProcessMinute, StopInPrgMinute, FirstSetupMinute, LastSetupMinute, SpareRate, Comment, PlanSumComment,
            DayPlanCount, DayFinishCount, DayNgCount, DayCorrectCount, DayPlanMinute, DayFinishMinute, DayComment,
            PartsNameList, PartsNoList, ProcessNameList, DisplayNameList;

        public PlanExcelCellReferences(ExcelWorkbook book)
        {
            foreach (var field in GetType().GetFields())
            {
                field.SetValue(this, new CellReference(book, field.Name));
            }
        }
    }
}
