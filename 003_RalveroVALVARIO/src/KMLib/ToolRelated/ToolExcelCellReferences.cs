using System.Linq;
using OfficeOpenXml;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具Excelテンプレートの名前付きセル: each KM_ property is the cell the template names the
    /// same (workbook or sheet scope); a name the template lacks leaves Cell null.
    /// </summary>
    public class ToolExcelCellReferences
    {
        /// <summary>大分類コードの範囲に付ける名前</summary>
        public const string MajorCategoryRangeStr = "KM_MajorCategoryRange";

        public ToolExcelCellReferences(ExcelWorkbook wb)
        {
            foreach (var p in GetType().GetProperties().Where(x => x.PropertyType == typeof(ToolExcelCellReference)))
            {
                ExcelRangeBase cell = wb.Names.ContainsKey(p.Name) ? wb.Names[p.Name] : null;
                cell = cell ?? wb.Worksheets.Where(ws => ws.Names.ContainsKey(p.Name)).Select(ws => (ExcelRangeBase)ws.Names[p.Name]).FirstOrDefault();
                p.SetValue(this, new ToolExcelCellReference(cell));
            }
        }

        /// <summary>src シート上の参照を dest シートの同じ番地に付け替える</summary>
        public void ReplaceSheet(ExcelWorksheet src, ExcelWorksheet dest)
        {
            foreach (var p in GetType().GetProperties().Where(x => x.PropertyType == typeof(ToolExcelCellReference)))
            {
                var r = (ToolExcelCellReference)p.GetValue(this);
                if (r.Cell != null && r.Cell.Worksheet.Name == src.Name)
                    p.SetValue(this, new ToolExcelCellReference(dest.Cells[r.Cell.Start.Row, r.Cell.Start.Column]));
            }
        }

        public ToolExcelCellReference KM_McName { get; private set; }
        public ToolExcelCellReference KM_Partn { get; private set; }
        public ToolExcelCellReference KM_Processn { get; private set; }
        public ToolExcelCellReference KM_TNo { get; private set; }
        public ToolExcelCellReference KM_TName { get; private set; }
        public ToolExcelCellReference KM_TCate { get; private set; }
        public ToolExcelCellReference KM_TSubC { get; private set; }
        public ToolExcelCellReference KM_CutterNum { get; private set; }
        public ToolExcelCellReference KM_ToolDia { get; private set; }
        public ToolExcelCellReference KM_ToolLength { get; private set; }
        public ToolExcelCellReference KM_Maker { get; private set; }
        public ToolExcelCellReference KM_ToolModelNo { get; private set; }
        public ToolExcelCellReference KM_Substrate { get; private set; }
        public ToolExcelCellReference KM_Processt { get; private set; }
        public ToolExcelCellReference KM_EdgeR { get; private set; }
        public ToolExcelCellReference KM_HeadType { get; private set; }
        public ToolExcelCellReference KM_AngleHeadEnabled { get; private set; }
        public ToolExcelCellReference KM_LifeTime { get; private set; }
        public ToolExcelCellReference KM_LifeCount { get; private set; }
        public ToolExcelCellReference KM_LifeCutForce { get; private set; }
        public ToolExcelCellReference KM_LifeCutForceDist { get; private set; }
        public ToolExcelCellReference KM_CutterHeadMaker { get; private set; }
        public ToolExcelCellReference KM_CutterHeadNum { get; private set; }
        public ToolExcelCellReference KM_HolderNum { get; private set; }
        public ToolExcelCellReference KM_ArborNum { get; private set; }
        public ToolExcelCellReference KM_ConnectionArborDia { get; private set; }
        public ToolExcelCellReference KM_LifeMacroNo { get; private set; }
        public ToolExcelCellReference KM_ResetMacroNo { get; private set; }
        public ToolExcelCellReference KM_MajorCategoryStart { get; private set; }
        public ToolExcelCellReference KM_SubcategoryStart { get; private set; }
        public ToolExcelCellReference KM_SubstrateStart { get; private set; }
        public ToolExcelCellReference KM_ManufacturerStart { get; private set; }
    }

    /// <summary>名前付きセル1つ</summary>
    public class ToolExcelCellReference
    {
        public ToolExcelCellReference(ExcelRangeBase cell) { Cell = cell; }

        public ExcelRangeBase Cell { get; }

        public ExcelRangeBase Offset(int rowOffset, int columnOffset) => Cell.Offset(rowOffset, columnOffset);
    }
}
