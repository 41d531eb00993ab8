/*
 * Locates the named cells of a tool Excel template. The constructor walks, by reflection, every
 * property of type CellReference and fills it with the cell or range whose defined name equals the
 * property name. ReplaceSheet later repoints those on one worksheet to the same addresses on
 * another. A new template cell is therefore added by declaring a CellReference property named like
 * the workbook name.
 */
using System.Linq;
using OfficeOpenXml;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具Excelのテンプレートで名前を付けたセル。各プロパティは同名の名前(例: "KM_TNo")のセルを指す。
    /// ブックにその名前がなければ Cell は null。
    /// </summary>
    internal class ToolExcelCellReferences
    {
        /// <summary> 大分類の一覧の範囲に付ける名前 </summary>
        public const string MajorCategoryRangeStr = "KM_MajorCategoryRange";

        /// <summary>
        /// Wraps one named cell; Cell is null when the workbook lacks the name, and Offset then
        /// throws, so check Cell before calling Offset.
        /// </summary>
        internal class CellReference
        {
            public CellReference(ExcelRangeBase cell) { Cell = cell; }
            public ExcelRangeBase Cell { get; private set; }
            public ExcelRangeBase Offset(int rowOffset, int columnOffset) => Cell.Offset(rowOffset, columnOffset);
            /// <summary> 同じ番地の、別シートのセルを指すようにする </summary>
            internal void MoveTo(ExcelWorksheet sheet) { if (Cell != null) { Cell = sheet.Cells[Cell.Address]; } }
        }

        public ToolExcelCellReferences(ExcelWorkbook wb)
        {
            foreach (var prop in typeof(ToolExcelCellReferences).GetProperties().Where(x => x.PropertyType == typeof(CellReference)))
            {
                // A workbook-level name wins; otherwise the first sheet-level name of that name,
                // in sheet order, is used.
                var name = wb.Names.FirstOrDefault(x => x.Name == prop.Name)
                    ?? wb.Worksheets.SelectMany(x => x.Names).FirstOrDefault(x => x.Name == prop.Name);
                // Every CellReference property ends up non-null; only its Cell is null for a
                // missing name, and for a name covering several cells Cell is the whole range.
                prop.SetValue(this, new CellReference(name == null ? null : name.Worksheet.Cells[name.Address]));
            }
        }

        /// <summary> from シート上のセルを、同じ配置の to シートの同じ番地へ移す </summary>
        public void ReplaceSheet(ExcelWorksheet from, ExcelWorksheet to)
        {
            // MajorCategoryRangeStr is a string constant, not a CellReference property, so neither
            // loop touches it.
            foreach (var prop in typeof(ToolExcelCellReferences).GetProperties().Where(x => x.PropertyType == typeof(CellReference)))
            {
                var reference = (CellReference)prop.GetValue(this);
                // Only references on the from sheet move, each to the same address on the to
                // sheet; references to other sheets and missing ones stay as they are.
                if (reference.Cell != null && reference.Cell.Worksheet == from) { reference.MoveTo(to); }
            }
        }

        public CellReference KM_McName { get; private set; }
        public CellReference KM_Partn { get; private set; }
        public CellReference KM_Processn { get; private set; }
        public CellReference KM_Processt { get; private set; }
        public CellReference KM_TNo { get; private set; }
        public CellReference KM_TName { get; private set; }
        public CellReference KM_TCate { get; private set; }
        public CellReference KM_TSubC { get; private set; }
        public CellReference KM_ToolModelNo { get; private set; }
        public CellReference KM_Maker { get; private set; }
        public CellReference KM_Substrate { get; private set; }
        public CellReference KM_ToolDia { get; private set; }
        public CellReference KM_ToolLength { get; private set; }
        public CellReference KM_EdgeR { get; private set; }
        public CellReference KM_CutterNum { get; private set; }
        public CellReference KM_CutterHeadNum { get; private set; }
        public CellReference KM_CutterHeadMaker { get; private set; }
        public CellReference KM_HeadType { get; private set; }
        public CellReference KM_AngleHeadEnabled { get; private set; }
        public CellReference KM_HolderNum { get; private set; }
        public CellReference KM_ArborNum { get; private set; }
        public CellReference KM_ConnectionArborDia { get; private set; }
        public CellReference KM_LifeTime { get; private set; }
        public CellReference KM_LifeCount { get; private set; }
        public CellReference KM_LifeCutForce { get; private set; }
        public CellReference KM_LifeCutForceDist { get; private set; }
        public CellReference KM_LifeMacroNo { get; private set; }
        public CellReference KM_ResetMacroNo { get; private set; }
        public CellReference KM_MajorCategoryStart { get; private set; }
        public CellReference KM_SubcategoryStart { get; private set; }
        public CellReference KM_ManufacturerStart { get; private set; }
        public CellReference KM_SubstrateStart { get; private set; }
    }
}
