/*
 * Moves tool lists between the application's tool model and an xlsm workbook built from a template
 * in the resources folder. The export methods open the template through ExcelEPPlus, build a
 * ToolExcelCellReferences from the workbook, and call ExportToolInfo once per group of tools. Each
 * call's returned row count is passed in as the next group's offset, so groups stack one under
 * another. ExportToolCategories then fills the category, substrate and manufacturer lists and the
 * workbook names. Import reads the first sheet row by row through SheetToTool until a row has an
 * empty tool number, and files each tool into PathTools.Items or PathTools.OnumTools by its part
 * and process strings. CellReferences is shared state that must be set before ExportToolInfo or
 * SheetToTool runs, and most public methods report failure through ErrMsg and ExcelException
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.Common.UI;
using GalleVio.AzureDb;
using Microsoft.VisualBasic;
using OfficeOpenXml;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// An instance keeps CellReferences, ErrMsg, ExcelException, ErrMsgList and VersionMismatch
    /// between calls, so using one instance for several exports or imports carries the last cell
    /// map and the last error forward.
    /// </summary>
    public class ToolExcel
    {
        /// <summary>
        /// Import rejects any sheet whose version, read from cell A1, is below this value and sets
        /// VersionMismatch. For example "Ver3.1" parses to 3.1 and passes, while "Ver3.0" parses to
        /// 3.0 and is rejected.
        /// </summary>
        public const double CurrentExcelVersion = 3.1;
        public const int HeaderCount = 5;
        /// <summary>
        /// Used to build TemplateFile, so the template is looked up as ToolsTemp with this
        /// extension.
        /// </summary>
        public const string Extension = "xlsm";

        /// <summary>
        /// CopySubSheets copies this sheet and DataNameSheetName from the template into a workbook
        /// that has no sheet with exactly that name.
        /// </summary>
        public static string LanguageSheetName = "Language";
        public static string DataNameSheetName = "DataName";

        /// <summary>
        /// Written into the part and process cells in place of real names when process information
        /// is to be ignored for a row or for the whole export.
        /// </summary>
        private static readonly string IgnoreProcessName = "N/D";
        /// <summary>
        /// Replace strips the "||" markers and leaves the bare text. This value and EnCommonStr are
        /// the two values that IsAnyProcess accepts, and they are also written into empty part and
        /// process cells for tools in the common group.
        /// </summary>
        private static readonly string JpCommonStr = "||共通||".Replace("||", "");
        private static readonly string EnCommonStr = "||ANY||".Replace("||", "");
        /// <summary>
        /// Filled in the constructor with JpCommonStr and EnCommonStr. IsAnyProcess upper-cases its
        /// input before the lookup, so "any" matches EnCommonStr.
        /// </summary>
        private readonly List<string> AnyProcessStrs;

        /// <summary>
        /// Collects the messages of rows that SheetToTool flags as import errors. It is cleared at
        /// the start of each import read, and the distinct messages are sorted and thrown as one
        /// message once all rows are read.
        /// </summary>
        public List<string> ErrMsgList { get; set; } = new List<string>();
        /// <summary>
        /// The constructor replaces this initial instance with the one passed in. It supplies the
        /// category, subcategory, substrate and manufacturer tables used to turn codes into cell
        /// text on export and cell text back into codes on import.
        /// </summary>
        private ToolInfos Infos { get; } = new ToolInfos();

        /// <summary>
        /// tools is the source of the Items, UsedProcessTools and OnumTools groups that the export
        /// methods write, and infos is the set of lookup tables.
        /// </summary>
        public ToolExcel(PathTools tools, ToolInfos infos)
        {
            PathTools = tools;
            Infos = infos;

            AnyProcessStrs = new List<string>
            {
                JpCommonStr,
                EnCommonStr
            };
        }

        /// <summary>
        /// Maps the named cells of the workbook being written or read. Each file-level entry point
        /// rebuilds it from its own workbook. The public ExportToolInfo and ExportToolInfoToSheet
        /// build it from the template only when it is still null, so a value left by an earlier
        /// call is reused.
        /// </summary>
        private ToolExcelCellReferences CellReferences { get; set; }

        /// <summary>
        /// Holds the message of the most recent caught exception. Callers read it after a method
        /// returns false.
        /// </summary>
        public string ErrMsg { get; set; }

        private PathTools PathTools { get; }
        public List<string> ToolTypes { get; set; }
        /// <summary>
        /// Set to true only by Import2, when the sheet version is below CurrentExcelVersion. The
        /// caller can then use VersionMismatchMsg to tell the user.
        /// </summary>
        public bool VersionMismatch { get; set; }

        /// <summary>
        /// Resource text 10. It is the name of the sheet added by ExportToolInfoToSheet and of the
        /// template sheet that ReplaceCellRef maps from.
        /// </summary>
        public static string InfosSheetName => ResStr(10);
        public static string TemplateFile => "ToolsTemp." + Extension;
        /// <summary>
        /// Export, ExportTemporary and ExportUsed check that this file exists before writing. The
        /// other paths read it without checking.
        /// </summary>
        public static string TemplatePath => App.ExeResourcesPath + "\\" + TemplateFile;

        /// <summary>
        /// Copies the Language and DataName sheets from the template into wb, but only when wb has
        /// no sheet with that exact name, so repeated calls do not add a second copy. A sheet with
        /// a null name counts as no match because of the "?? false".
        /// </summary>
        public static void CopySubSheets(ExcelWorkbook wb)
        {
            ExcelEPPlus.Read(TemplatePath,
                tempWb => {
                    if (!wb.Worksheets.Any(x => x.Name?.Equals(LanguageSheetName) ?? false))
                    {
                        wb.Worksheets.Add(LanguageSheetName, tempWb.Worksheets[LanguageSheetName]);
                    }

                    if (!wb.Worksheets.Any(x => x.Name?.Equals(DataNameSheetName) ?? false))
                    {
                        wb.Worksheets.Add(DataNameSheetName, tempWb.Worksheets[DataNameSheetName]);
                    }
                });
        }

        /// <summary>
        /// Writes PathTools.Items to the first sheet of a copy of the template at filePath, then
        /// writes the category lists. Any failure is turned into a false result, with the reason in
        /// ErrMsg and ExcelException.
        /// </summary>
        public bool Export(string filePath, MachineInfo mcInfo)
        {
            try
            {
                if (!File.Exists(TemplatePath))
                {
                    // The exception is caught below, so a missing template gives a false result
                    // with resource text 4 in ErrMsg.
                    throw new Exception(ResStr(4));
                }

                return ExcelEPPlus.Write(filePath, TemplatePath, false, wb =>
                                                      {
                                                          // This must run before ExportToolInfo. The
                                                          // three-argument overload builds references from the
                                                          // template only when CellReferences is null, so
                                                          // setting it here makes it address this workbook and
                                                          // not a map left by an earlier call.
                                                          CellReferences = new ToolExcelCellReferences(wb);
                                                          var toolSheet = wb.Worksheets[1];

                                                          // processToolMode false makes SetClmVisible hide the
                                                          // processing time and length columns. This overload
                                                          // also copies the Language and DataName sheets into
                                                          // wb.
                                                          var r = ExportToolInfo(toolSheet, mcInfo, false);
                                                          var result = r.Item1;
                                                          if (!result)
                                                          {
                                                              // Stops the write callback and replaces the detail
                                                              // already stored by ExportToolInfo with resource
                                                              // text 11. An exception that leaves
                                                              // ExcelEPPlus.Write lands in the catch below.
                                                              throw new Exception(ResStr(11));
                                                          }

                                                          // カテゴリ情報をExcelに出力する。
                                                          ExportToolCategories(wb);
                                                      });
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;
                return false;
            }
        }

        /// <summary>
        /// The last exception caught by this instance. ExportDwhLoggerTools rethrows it when a
        /// group fails to write.
        /// </summary>
        public Exception ExcelException { get; set; }

        /// <summary>
        /// Groups logger tools by process name and part number and writes each group under the
        /// previous one. addData is read by the same index as the sorted tools, so it needs at
        /// least as many items, and each item must line up with its tool after both lists are
        /// sorted.
        /// </summary>
        public void ExportDwhLoggerTools(string filePath, List<LoggerTool> tools, bool ignoreProcessInfo, string language, List<ToolingList> addData = null, bool sortEnabled = true)
        {
            // ToList works on a copy, so sorting does not reorder the caller's tools list.
            // addData, by contrast, is sorted in place.
            var tmpTools = tools.ToList();
            if (sortEnabled)
            {
                // Orders by McId, ProcessName and PartsNo (ordinal), then by tool number as parsed
                // by ToInt. Tools of the same process and part therefore sit next to each other in
                // number order.
                tmpTools.Sort(LoggerToolCompare);
                addData?.Sort(LoggerToolCompare);
            }

            // For each key, pTools holds the converted tools keyed by number and pAdd holds the
            // matching addData items in the same order. ExportToolInfo indexes both lists by
            // position.
            var pTools = new Dictionary<ToolsKey, KeyValueList<int, Tool>>();
            var pAdd = new Dictionary<ToolsKey, List<ToolingList>>();
            for (var i = 0; i < tmpTools.Count; i++)
            {
                var tool = tmpTools[i];

                /* キーの作成 */
                var key = tool.ProcessName.IsNullOrEmpty() && tool.PartsNo.IsNullOrEmpty()
                              ? ToolsKey.CreateCommonKey()
                              : new ToolsKey("", tool.ProcessName, tool.PartsNo, default);
                // A group is created the first time its key appears. A tool with both ProcessName
                // and PartsNo empty joins the single common group.
                if (!pTools.ContainsKey(key))
                    pTools[key] = new KeyValueList<int, Tool>();
                if (!pAdd.ContainsKey(key))
                    pAdd[key] = new List<ToolingList>();

                /* 工具を追加する */
                var item = Tool.FromDwhTool(tool);
                // item.No is the key of the tool's entry in the group's list.
                pTools[key].Add(item.No, item);

                /* 追加データを追加する。 */
                if (addData != null)
                {
                    // Uses i, the tool's position in the sorted copy, so addData[i] belongs to
                    // tmpTools[i] only if both lists were in matching order.
                    pAdd[key].Add(addData[i]);
                }
            }

            var writeToolExportOk = ExcelEPPlus.Write(filePath, TemplatePath, false, wb =>
                                                                  {
                                                                      CellReferences =
                                                                          new ToolExcelCellReferences(wb);
                                                                      var toolSheet = wb.Worksheets[1];
                                                                      // Cell C1 of the tool sheet receives the language
                                                                      // string passed by the caller.
                                                                      toolSheet.Cells["C1"].Value = language;

                                                                      // The next free row offset, carried across groups.
                                                                      // For example, a first group of 3 tools returns 3,
                                                                      // so the second group starts 3 rows below each
                                                                      // column's anchor cell.
                                                                      var offset = 0;
                                                                      foreach (var pt in pTools)
                                                                      {
                                                                          // processToolMode follows addData != null, so the
                                                                          // processing columns are written and shown only when
                                                                          // extra data is supplied. ignoreProcessInfo makes
                                                                          // every row show N/D as part and process.
                                                                          var r = ExportToolInfo(toolSheet, null,
                                                                                                 pt.Value,
                                                                                                 addData != null, pt.Key,
                                                                                                 offset,
                                                                                                 ignoreProcessInfo,
                                                                                                 addData == null ? null : pAdd[pt.Key]);
                                                                          var result = r.Item1;
                                                                          offset = r.Item2;
                                                                          if (!result)
                                                                          {
                                                                              // ExportToolInfo has already stored the failure in
                                                                              // ExcelException, and this rethrows it out of the
                                                                              // write callback.
                                                                              throw ExcelException;
                                                                          }
                                                                      }

                                                                      // カテゴリ情報をExcelに出力する。
                                                                      ExportToolCategories(wb);
                                                                  });

            // This method returns no status, so a false result from Write is reported through
            // App.ThrowException.
            if (!writeToolExportOk)
            {
                App.ThrowException();
            }
        }

        /// <summary>
        /// 使用工具をExcelに出力する。
        /// </summary>
        /// <param name="wb"></param>
        /// <param name="workSheets"></param>
        /// <param name="mcInfo"></param>
        /// <returns></returns>
        public bool ExportProcessToolInfo(ExcelWorkbook wb, ExcelWorksheets workSheets, MachineInfo mcInfo)
        {
            try
            {
                // Assumes CellReferences is already set for wb, as ExportUsed does before calling
                // this. The sheet at index 1 is taken as the tool sheet.
                var toolSheet = workSheets[1];
                var offset = 0;

                // The keys are sorted so that the groups appear in ToolsKey order. Each group
                // starts at the row offset returned by the previous group.
                var keys = PathTools.UsedProcessTools.Keys.ToList();
                keys.Sort();
                foreach (var key in keys)
                {
                    var tools = PathTools.UsedProcessTools[key];
                    // processToolMode true, with no addData, writes each tool's ProcessingTime and
                    // ProcessingLength in the two columns after the reset macro column.
                    var r = ExportToolInfo(toolSheet, mcInfo, new KeyValueList<int, Tool>(tools), true, key, offset);
                    var result = r.Item1;
                    offset = r.Item2;

                    if (!result)
                    {
                        return false;
                    }
                }

                // カテゴリ情報をExcelに出力する。
                ExportToolCategories(wb);

                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;

                return false;
            }
        }

        /// <summary>
        /// 工具リスト情報を一時情報と共にExcelに出力する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="mcInfo"></param>
        /// <returns></returns>
        public bool ExportTemporary(string filePath, MachineInfo mcInfo)
        {
            try
            {
                if (!File.Exists(TemplatePath))
                {
                    throw new Exception(ResStr(4));
                }

                // Writes every OnumTools group, each below the previous one, without the
                // processing columns, then writes the category lists and switches the workbook to
                // automatic calculation.
                return ExcelEPPlus.Write(filePath, TemplatePath, false, wb => {
                    CellReferences = new ToolExcelCellReferences(wb);

                    var offset = 0;
                    // ToList takes a copy of the keys, and the groups are written in the order the
                    // collection yields them.
                    foreach (var pair in PathTools.OnumTools.Keys.ToList())
                    {
                        var tools = PathTools.OnumTools[pair];
                        var toolSheet = wb.Worksheets[1];
                        var r = ExportToolInfo(toolSheet, mcInfo, new KeyValueList<int, Tool>(tools), false, pair, offset);
                        var result = r.Item1;
                        var rOffset = r.Item2;

                        if (!result)
                        {
                            // Any group that fails aborts the whole write with resource text 33.
                            throw new Exception(ResStr(33));
                        }

                        offset = rOffset;
                    }

                    // カテゴリ情報をExcelに出力する。
                    ExportToolCategories(wb);

                    // Sets the saved workbook to automatic calculation, so formulas such as the
                    // copied category code cells are recalculated when the file is opened.
                    wb.CalcMode = ExcelCalcMode.Automatic;
                });
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;
                return false;
            }
        }

        /// <summary>
        /// Requires CellReferences to address wb. Writes major and sub categories, together with
        /// their workbook names, then substrates and manufacturers, each starting at its own anchor
        /// cell.
        /// </summary>
        private void ExportToolCategories(ExcelWorkbook wb)
        {
            ExportToolCategory(wb);
            ExportToolSubstrates();
            ExportToolManufacturer();
        }

        /// <summary>
        /// Writes major categories in three columns (Japanese, English, code) and subcategories in
        /// four (tag, Japanese, English, code). It then names the range of each category's
        /// subcategory codes after that category's names, so the workbook can look up the
        /// subcategories that belong to a chosen major category.
        /// </summary>
        private void ExportToolCategory(ExcelWorkbook wb)
        {
            // Sorting by parent first puts the subcategories of one major category on consecutive
            // rows. The per-parent range below grows one row at a time, and it would take in other
            // parents' rows if the rows were not grouped.
            var subCategories = Infos.ToolSubcategories
                                     .OrderBy(x => x.ParentCategoryNo)
                                     .ThenBy(x => x.No)
                                     .ToList();
            var categories = Infos.ToolCategories
                                  .OrderBy(x => x.No)
                                  .ToList();
            // 大分類の出力
            var destCellLt = CellReferences.KM_MajorCategoryStart;
            // Starts as the code cell of the first row and gains one row per category. With 3
            // categories it ends as a 3-row by 1-column range. With no categories it stays the
            // single first code cell, and that cell is still given the name.
            var majorCategoryRangeTail = destCellLt.Offset(0, 2);
            for (var i = 0; i < categories.Count; i++)
            {
                var category = categories[i];
                destCellLt.Offset(i, 0).SetValue( category.JapaneseStr );
                destCellLt.Offset(i, 1).SetValue( category.EnglishStr );
                /* コード */
                if( i == 0 )
                {
                    // The first row keeps the code formula that the template already has in this
                    // cell.
                    destCellLt.Offset(i, 2).Formula = destCellLt.Offset(0, 2).Formula;
                } else
                {
                    // Every later row gets a copy of the first row's code cell, formula included.
                    destCellLt.Offset(0, 2).Copy(destCellLt.Offset(i, 2));
                }

                majorCategoryRangeTail = i == 0 ? destCellLt.Offset(i, 2)
                                                : majorCategoryRangeTail.Offset(0, 0, majorCategoryRangeTail.Rows + 1, majorCategoryRangeTail.Columns);
            }
            // MajorCategoryRangeStr names the whole code column of the major categories.
            wb.Names.Add(ToolExcelCellReferences.MajorCategoryRangeStr, majorCategoryRangeTail);

            // 中分類の辞書 キーは大分類のCode、値が中分類の範囲。
            var subCategoryRanges = new Dictionary<int, ExcelRangeBase>();

            // 中分類の出力
            var subDestCellLt = CellReferences.KM_SubcategoryStart;
            for (var i = 0; i < subCategories.Count; i++)
            {
                var subCategory = subCategories[i];
                subDestCellLt.Offset(i, 0).SetValue( subCategory.Tag );
                subDestCellLt.Offset(i, 1).SetValue( subCategory.JapaneseStr );
                subDestCellLt.Offset(i, 2).SetValue( subCategory.EnglishStr );

                // Row 0's code cell comes from the template, and rows below copy it.
                if (i != 0)
                {
                    subDestCellLt.Offset(0, 3).Copy(subDestCellLt.Offset(i, 3));
                }

                // Example: parents 1, 1, 2 on rows 0 to 2 give parent 1 a 2-row range starting at
                // row 0 and parent 2 a single cell at row 2, both in the code column.
                if (subCategoryRanges.ContainsKey(subCategory.ParentCategoryNo))
                {
                    var r = subCategoryRanges[subCategory.ParentCategoryNo];
                    subCategoryRanges[subCategory.ParentCategoryNo] = r.Offset(0, 0, r.Rows + 1, r.Columns);
                } else
                {
                    subCategoryRanges[subCategory.ParentCategoryNo] = subDestCellLt.Offset(i, 3);
                }
            }

            /* 大分類名を設定、中分類の範囲を名前に追加する。 */
            foreach (var (cateNo, range) in subCategoryRanges)
            {
                // A subcategory range whose parent number matches no major category gets no name.
                var category = categories.FirstOrDefault(x => x.No == cateNo);
                if (category != null) {
                    // When the Japanese and English names differ, both name the same range. When
                    // they are equal, the name is added only once, so the same name is not
                    // registered twice.
                    if( category.JapaneseStr != category.EnglishStr )
                    {
                        wb.Names.Add(category.JapaneseStr, range);
                        wb.Names.Add(category.EnglishStr, range);
                    } else
                    {
                        wb.Names.Add(category.JapaneseStr, range);
                    }
                }
            }
        }

        /// <summary>
        /// 工具情報をExcelワークシートに出力する。
        /// </summary>
        ///
        /// <remarks>
        /// offsetは、(Exportメソッドなど)複数回でExportすることを目的に、
        /// 何行目を出力するかを設定することを可能とするために存在している。
        /// </remarks>
        public (bool, int) ExportToolInfo(ExcelWorksheet toolSheet, MachineInfo mcInfo, bool processToolMode)
        {
            if (CellReferences == null)
            {
                CellReferences = ReplaceCellRef(toolSheet);
            }

            var ret = ExportToolInfo(toolSheet, mcInfo, new KeyValueList<int, Tool>(PathTools.Items), processToolMode);
            CopySubSheets(toolSheet.Workbook);
            return ret;
        }

        /// <summary>
        /// Writes one group of tools, one row per tool, starting offset rows below each column's
        /// anchor cell. Returns (true, offset + number of tools) on success, or (false, rows
        /// written so far) after storing the exception.
        /// </summary>
        private (bool, int) ExportToolInfo(ExcelWorksheet toolSheet, MachineInfo mcInfo, KeyValueList<int, Tool> tools, bool processToolMode = false, ToolsKey toolsKey = default, int offset = 0, bool ignoreProcessInfo = false, List<ToolingList> addData = null)
        {
            var row = offset;
            // Callers that give no key are written as the common group.
            if (toolsKey.Equals(default))
            {
                toolsKey = ToolsKey.CreateCommonKey();
            }

            try
            {
                // The keys are only used for the count. Each tool is read by position through
                // tools[i].
                var keys = tools.Keys().ToList();

                // The title cell is rewritten on every call. When mcInfo is null it ends in
                // "Data"; otherwise the machine string from McStr is appended.
                CellReferences.KM_McName.Cell.SetValue(
                    $"KOM-MICS Tooling List {mcInfo?.McStr(",").AddBracket("(") ?? "Data"}");

                for (var i = 0; i < keys.Count; i++)
                {
                    var tool = tools[i].Value;
                    // clm is the row offset given to every Offset(row, column) call below. For
                    // example, offset 3 and i = 0 write 3 rows below each anchor.
                    var clm = offset + i;

                    /* SQLServer上にProcess情報がない場合。 */
                    var ignoreProcessInfoTmp = false;
                    // A logger row whose process information is marked deleted is written as N/D
                    // for that row only. ContainsIndex keeps a short addData list from being read
                    // past its end.
                    if (addData != null && addData.ContainsIndex(i))
                    {
                        ignoreProcessInfoTmp = (addData[i] as LoggerTool).ProcessInfoDeleted;
                    }

                    // For a named group, or whenever process information is ignored, the part and
                    // process cells are always written. The process cell falls back to the key's
                    // PgName when ProcessName is empty.
                    if (!toolsKey.KeyIsCommon() || ignoreProcessInfo || ignoreProcessInfoTmp) {
                        var plName = ignoreProcessInfo || ignoreProcessInfoTmp ? IgnoreProcessName : toolsKey.PartsNo;
                        CellReferences.KM_Partn.Offset(clm, 0).SetValue(plName);

                        var pName = ignoreProcessInfo || ignoreProcessInfoTmp ? IgnoreProcessName : toolsKey.ProcessName.IsNullOrEmpty() ? toolsKey.PgName : toolsKey.ProcessName;
                        CellReferences.KM_Processn.Offset(clm, 0).SetValue(pName);
                    } else if (toolsKey.KeyIsCommon())
                    {
                        // For the common group, only cells that are still empty are filled, so
                        // existing text is kept. The filler text is JpCommonStr when
                        // ResString.Language is "JP" and EnCommonStr for any other language.
                        if (CellReferences.KM_Partn.Offset(clm, 0).Text.IsNullOrEmpty())
                        {
                            CellReferences.KM_Partn.Offset(clm, 0)
                                          .SetValue(ResString.Language.Equals("JP") ? JpCommonStr : EnCommonStr);
                        }

                        if (CellReferences.KM_Processn.Offset(clm, 0).Text.IsNullOrEmpty())
                        {
                            CellReferences.KM_Processn.Offset(clm, 0)
                                          .SetValue(ResString.Language.Equals("JP") ? JpCommonStr : EnCommonStr);
                        }
                    }

                    CellReferences.KM_TNo.Offset(clm, 0).SetValue(tool.ToolNoStr);
                    CellReferences.KM_TName.Offset(clm, 0).SetValue(tool.Name);
                    // Codes are turned into display text through the Infos tables. On import,
                    // SheetToTool maps the subcategory, maker, substrate, process type and head
                    // type cells back by the text inside square brackets.
                    var category = Infos.FindCategory(tool.ToolCategory).GetName();
                    CellReferences.KM_TCate.Offset(clm, 0).SetValue(category);
                    var categoryTag = Infos.FindSubcategory(tool.ToolSubcategory).GetNameWithTag();
                    CellReferences.KM_TSubC.Offset(clm, 0).SetValue(categoryTag);
                    CellReferences.KM_CutterNum.Offset(clm, 0).SetValue(tool.CutterCount);
                    CellReferences.KM_ToolDia.Offset(clm, 0).SetValue(tool.Dia);
                    CellReferences.KM_ToolLength.Offset(clm, 0).SetValue(tool.Length);
                    // ManufacturerCode -> Manufacture
                    var maker = Infos.FindManufacture(tool.Tool_ChipMaker).GetNameWithTag();
                    CellReferences.KM_Maker.Offset(clm, 0).SetValue(maker);
                    CellReferences.KM_ToolModelNo.Offset(clm, 0).SetValue(tool.ModelNo1);
                    // SubstrateCode -> Substrate
                    var subs = Infos.FindSubstrate(tool.Substrate).GetNameWithTag();
                    CellReferences.KM_Substrate.Offset(clm, 0).SetValue(subs);
                    var processType = tool.ProcessType.NameWithTag();
                    CellReferences.KM_Processt.Offset(clm, 0).SetValue(processType);
                    CellReferences.KM_EdgeR.Offset(clm, 0).SetValue(tool.EdgeR);
                    var headType = tool.ToolHeadType.NameWithTag();
                    CellReferences.KM_HeadType.Offset(clm, 0).SetValue(headType);
                    CellReferences.KM_AngleHeadEnabled.Offset(clm, 0)
                                  .SetValue(tool.AngleHeadEnabled ? ResStr(29) : ResStr(30));
                    CellReferences.KM_LifeTime.Offset(clm, 0).SetValue(tool.LifeTime);
                    CellReferences.KM_LifeCount.Offset(clm, 0).SetValue(tool.LifeCount);
                    // The null-conditional skips these two columns when the reference is null.
                    CellReferences.KM_LifeCutForce?.Offset(clm, 0).SetValue(tool.LifeCutForceSum);
                    CellReferences.KM_LifeCutForceDist?.Offset(clm, 0).SetValue(tool.LifeCutForceDistSum);
                    //CutterHeadMakerCode -> CutterHeadMaker
                    var headMaker = Infos.FindManufacture(tool.CutterHeadMaker).GetNameWithTag();
                    CellReferences.KM_CutterHeadMaker.Offset(clm, 0).SetValue(headMaker);
                    CellReferences.KM_CutterHeadNum.Offset(clm, 0).SetValue(tool.CutterHeadNum);
                    CellReferences.KM_HolderNum.Offset(clm, 0).SetValue(tool.HolderNum);
                    CellReferences.KM_ArborNum.Offset(clm, 0).SetValue(tool.ArborNum);
                    CellReferences.KM_ConnectionArborDia.Offset(clm, 0).SetValue(tool.ConnectionArborDia);
                    CellReferences.KM_LifeMacroNo.Offset(clm, 0).SetValue(tool.ToolLifeMacroNo.ToWriteStr());
                    CellReferences.KM_ResetMacroNo.Offset(clm, 0).SetValue(tool.ToolLifeResetMacroNo.ToWriteStr());
                    // The reset macro column is the anchor for the extra columns: +1 and +2 hold
                    // processing time and length, and +3 to +10 hold the addData fields.
                    // SetClmVisible uses the same offsets.
                    var additionClmPos = CellReferences.KM_ResetMacroNo;
                    if (processToolMode)
                    {
                        // With addData present, the summed SumProcessTime and CutDist values are
                        // written instead of the tool's own ProcessingTime and ProcessingLength.
                        additionClmPos.Offset(clm, 1).SetValue(addData == null ? tool.ProcessingTime : tool.SumProcessTime);
                        additionClmPos.Offset(clm, 2).SetValue(addData == null ? tool.ProcessingLength : tool.CutDist);
                    }

                    /* 追加データを出力する */
                    if (addData != null && addData.ContainsIndex(i))
                    {
                        var add = addData[i];
                        additionClmPos.Offset(clm, 3).SetValue(add.Country);
                        additionClmPos.Offset(clm, 4).SetValue(add.Company);
                        additionClmPos.Offset(clm, 5).SetValue(add.Factory);
                        additionClmPos.Offset(clm, 6).SetValue(add.Building);
                        additionClmPos.Offset(clm, 7).SetValue(add.LineName);
                        additionClmPos.Offset(clm, 8).SetValue(add.EquipmentName);
                        additionClmPos.Offset(clm, 9).SetValue(add.Remarks);
                        // A used tool shows resource text 53, and any other tool shows "✕".
                        additionClmPos.Offset(clm, 10).SetValue(add.IsUsedTool ? ResStr(53) : "✕");
                    }

                    // After the loop, row equals offset plus the number of tools written, which
                    // callers pass back in as the next offset.
                    row++;
                }

                // Sets the height of row 4 and then shows or hides the extra columns to match this
                // call's mode.
                toolSheet.Row(4).Height = 30;
                SetClmVisible(toolSheet, processToolMode, addData != null);

                return (true, row);
            }
            catch (Exception ex)
            {
                // Any exception stops the group and returns false, together with the row offset
                // reached so far.
                ErrMsg = ex.Message;
                ExcelException = ex;
                return (false, row);
            }
        }

        /// <summary>
        /// 工具情報を別シートに出力する。
        /// </summary>
        /// <param name="workSheets"></param>
        /// <param name="mcInfo"></param>
        /// <returns></returns>
        public bool ExportToolInfoToSheet(ExcelWorksheets workSheets, MachineInfo mcInfo)
        {
            // Adds a sheet named InfosSheetName, built from the template, to workSheets and writes
            // PathTools.Items into it.
            var toolSheet = workSheets.Add(TemplatePath, InfosSheetName);
            // A map already set by an earlier call is kept. A new one is built from the template
            // only when none exists.
            if (CellReferences == null)
            {
                CellReferences = ReplaceCellRef(toolSheet);
            }

            // The returned row offset is not needed here because only one group is written.
            var (r, _) = ExportToolInfo(toolSheet, mcInfo, false);
            CopySubSheets(toolSheet.Workbook);

            return r;
        }

        /// <summary>
        /// Writes one row per manufacturer, in list order: tag text, Japanese name and English
        /// name, starting at the manufacturer anchor.
        /// </summary>
        private void ExportToolManufacturer()
        {
            for (var i = 0; i < Infos.ToolManufacture.Count; i++)
            {
                var info = Infos.ToolManufacture[i];
                CellReferences.KM_ManufacturerStart.Offset(i, 0).SetValue(info.TagStr);
                CellReferences.KM_ManufacturerStart.Offset(i, 1).SetValue(info.JapaneseStr);
                CellReferences.KM_ManufacturerStart.Offset(i, 2).SetValue(info.EnglishStr);
            }
        }

        /// <summary>
        /// Writes one row per substrate, in list order: tag, Japanese name and English name,
        /// starting at the substrate anchor.
        /// </summary>
        private void ExportToolSubstrates()
        {
            for (var i = 0; i < Infos.ToolSubstrates.Count; i++)
            {
                var info = Infos.ToolSubstrates[i];
                CellReferences.KM_SubstrateStart.Offset(i, 0).SetValue(info.Tag);
                CellReferences.KM_SubstrateStart.Offset(i, 1).SetValue(info.JapaneseStr);
                CellReferences.KM_SubstrateStart.Offset(i, 2).SetValue(info.EnglishStr);
            }
        }

        /// <summary>
        /// 使用工具情報をExcelに出力する。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="mcInfo"></param>
        /// <returns></returns>
        public bool ExportUsed(string filePath, MachineInfo mcInfo)
        {
            try
            {
                if (!File.Exists(TemplatePath))
                {
                    throw new Exception(ResStr(4));
                }

                // Writes the UsedProcessTools groups with the processing columns and unhides the
                // two columns after the connection arbor diameter. Failures become false with the
                // reason in ErrMsg.
                return ExcelEPPlus.Write(filePath, TemplatePath, false, wb =>
                                                      {
                                                          CellReferences = new ToolExcelCellReferences(wb);

                                                          var r = ExportProcessToolInfo(wb, wb.Worksheets, mcInfo);
                                                          if (!r)
                                                          {
                                                              // ExportProcessToolInfo has already stored the
                                                              // detail, and this replaces the message with
                                                              // resource text 16.
                                                              throw new Exception(ResStr(16));
                                                          }

                                                          wb.CalcMode = ExcelCalcMode.Automatic;
                                                          var sheet = wb.Sheets()[1];
                                                          // Makes the two columns right after the connection
                                                          // arbor diameter column visible on the first sheet.
                                                          ProcessTimeClmEnabled(sheet);

                                                          ExportToolCategories(wb);
                                                      });
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;
                return false;
            }
        }

        /// <summary>
        /// Returns the text between the first "[" and the last "]", because ".*" is greedy. "Drill
        /// [D1]" gives "D1", and "a [x] b [y]" gives "x] b [y". Null, empty or bracket-free input
        /// gives "", which the import lookups then compare against each entry's tag.
        /// </summary>
        private string GetValueTag(string value)
        {
            if (value.IsNullOrEmpty())
            {
                return "";
            }

            var reg = new System.Text.RegularExpressions.Regex(@"\[(.*)\]");
            var m = reg.Match(value);
            if (!m.Success)
            {
                return "";
            }

            return m.Groups[1].Value;
        }

        /// <summary>
        /// Excelから工具情報を抽出する。
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="mtType">工作機械タイプ</param>
        /// <param name="lifeMacroLinkEnable">工具寿命マクロ出力が有効な機械か？</param>
        /// <returns></returns>
        public (bool result, PathTools Tools) Import(string filepath, MtType mtType, bool lifeMacroLinkEnable)
        {
            // Forwards to Import2 and runs a full garbage collection afterwards, whether Import2
            // returns normally or throws.
            try
            {
                return Import2(filepath, mtType, lifeMacroLinkEnable);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads the first sheet of filePath into a new PathTools. Version and conversion errors
        /// abort at once. Row-level check errors are collected and reported together after every
        /// row has been read. Returns (true, tools), or (false, null) with ErrMsg set.
        /// </summary>
        private (bool, PathTools) Import2(string filePath, MtType mtType, bool lifeMacroLinkEnable)
        {
            PathTools tools;
            try
            {
                tools = new PathTools();

                ExcelEPPlus.Read(filePath, package => {
                    // Cell references are rebuilt from the file being read, so SheetToTool
                    // addresses this workbook's anchors.
                    CellReferences = new ToolExcelCellReferences(package);

                    var toolSheet = package.Worksheets[1];

                    // Prefixing string.Empty turns a null cell value into "" before the
                    // comparisons below.
                    var rootText = string.Empty + Convert.ToString(toolSheet.Cells[1, 1].GetValue());
                    // The sheet is accepted only if cell A1 equals resource text 17 or contains
                    // "Ver". Anything else raises resource text 18.
                    if (!rootText.Equals(ResStr(17)) && !rootText.Contains("Ver"))
                    {
                        throw new Exception(ResStr(18));
                    }

                    // Text equal to resource text 19 counts as version 0. Any other text is parsed
                    // from its fourth character, so "Ver3.1" gives 3.1.
                    var version = rootText.Equals(ResStr(19)) ? 0 : double.Parse(rootText.Substring(3));
                    if (version < CurrentExcelVersion)
                    {
                        VersionMismatch = true;
                        throw new Exception(ResStr(20).FormatStr(CurrentExcelVersion));
                    }

                    // The first data row is 6, or 2 when the version is near zero.
                    var rowIndex = version.Nearly0() ? 2 : 6;
                    // Common tools go into Items under running indexes 1, 2, 3 in the order they
                    // are read, not under their tool numbers.
                    var procIndex = 1;

                    /* 工具番号空白検知用 */
                    var errCount = 0;
                    ErrMsgList.Clear();

                    // データの取り込み Sheet1固定
                    while (true)
                    {
                        /* 工具データの読込 */
                        var (tool, pName, processStrFld, importErr, conversionErr) = SheetToTool(rowIndex, mtType, tools, lifeMacroLinkEnable);
                        rowIndex++;

                        if (importErr)
                        {
                            errCount++;
                        }
                        else if (conversionErr)
                        {
                            throw new Exception(string.Format(ResStr(31), ErrMsg));
                        }
                        else if (!importErr && tool == null)
                        {
                            break;
                        }
                        else
                        {
                            /* 工程名が空白の場合の処理 */
                            if (IsAnyProcess(pName) && IsAnyProcess(processStrFld))
                            {
                                tools.Items.Add(procIndex, tool);
                                procIndex++;
                                continue;
                            }

                            /* いずれかの文字列が空白 */
                            if (pName.IsNullOrEmpty() || processStrFld.IsNullOrEmpty())
                            {
                                continue;
                            }

                            /* いずれの文字列も空白以外 */
                            if (IsAnyProcess(pName) || IsAnyProcess(processStrFld))
                            {
                                continue;
                            }

                            var key = new ToolsKey("", processStrFld, pName, DateTime.UtcNow);
                            if (!tools.OnumTools.ContainsKey(key))
                            {
                                tools.OnumTools.Add(key, new SortedList<int, Tool>());
                            }

                            // Tools with the same process and part strings share one OnumTools
                            // list keyed by tool number. SortedList.Add throws on a repeated
                            // number.
                            tools.OnumTools[key].Add(tool.No, tool);
                        }
                    }

                    // エラー件数が存在する場合の処理。
                    if (errCount <= 0)
                    {
                        return;
                    }

                    var distinctResult = ErrMsgList.Distinct();
                    var errMsgStr = distinctResult.OrderBy().JoinStr("\n");
                    throw new Exception(string.Format(ResStr(31), errMsgStr));
                });

                // Reached when Read returns without an exception, and hands back all the tools
                // that were filed.
                return (true, tools);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;
                return (false, null);
            }
        }

        /// <summary>
        /// 例外を投げるレベルの工具エラー処理。
        /// </summary>
        /// <param name="colName"></param>
        /// <param name="rowIndex"></param>
        private void ImportRowError(string colName, int rowIndex)
        {
            // Formats resource text 1 with the row and column name. The throw happens while
            // importErr is still false, so SheetToTool reports it as a conversion error, which
            // aborts the whole import.
            throw new Exception(ResStr(1).FormatStr(rowIndex, colName));
        }

        private bool IsAnyProcess(string value)
        {
            // Upper-casing lets "any" or "Any" match EnCommonStr, and leaves the Japanese text
            // unchanged.
            var upperVal = value.ToUpper();
            return AnyProcessStrs.Contains(upperVal);
        }

        private static int LoggerToolCompare(LoggerTool item1, LoggerTool item2)
        {
            // Compares McId, ProcessName and PartsNo ordinally, then the tool numbers converted
            // with ToInt(-1) as integers, so "9" sorts before "10" when both convert.
            var r7 = string.Compare(item1.McId, item2.McId, StringComparison.Ordinal);
            if (r7 != 0)
            {
                return r7;
            }

            var r8 = string.Compare(item1.ProcessName, item2.ProcessName, StringComparison.Ordinal);
            if (r8 != 0)
            {
                return r8;
            }

            var r9 = string.Compare(item1.PartsNo, item2.PartsNo, StringComparison.Ordinal);
            if (r9 != 0)
            {
                return r9;
            }

            return item1.ToolNo.ToInt(-1).CompareTo(item2.ToolNo.ToInt(-1));
        }

        /// <summary>
        /// 工作時間の列の非表示解除処理
        /// </summary>
        /// <param name="sheet"></param>
        private void ProcessTimeClmEnabled(ExcelWorksheet sheet)
        {
            // The two columns right after the connection arbor diameter column are unhidden.
            var connArbDiaClmIndex = CellReferences.KM_ConnectionArborDia.Cell.Start.Column + 1;
            sheet.Column(connArbDiaClmIndex).Hidden = false;
            sheet.Column(connArbDiaClmIndex + 1).Hidden = false;
        }

        internal static ToolExcelCellReferences ReplaceCellRef(ExcelWorksheet sh)
        {
            // Reads the template, builds references from it, and calls ReplaceSheet with the
            // template's InfosSheetName sheet and sh. The result is used to address cells on sh.
            // It stays null if the read callback never runs.
            ToolExcelCellReferences refe = null;
            ExcelEPPlus.Read(TemplatePath,
                             wb => {
                                 refe = new ToolExcelCellReferences(wb);
                                 refe.ReplaceSheet(wb.Worksheets[InfosSheetName], sh);
                             });
            return refe;
        }

        private static string ResStr(int no)
        {
            // Every message in this class comes from the "Tools" resource group, by number.
            return App.ResStr.Get("Tools", no);
        }

        private void SetClmVisible(ExcelWorksheet toolSheet, bool usedToolVisible, bool addDataVisible)
        {
            // Uses the same offsets from the reset macro column as ExportToolInfo: +1 and +2 are
            // visible only in used-tool mode, and +3 to +10 only when extra data is written.
            var clmRef = CellReferences.KM_ResetMacroNo;
            toolSheet.Column(clmRef.Offset(0, 1).Start.Column).Hidden = !usedToolVisible;
            toolSheet.Column(clmRef.Offset(0, 2).Start.Column).Hidden = !usedToolVisible;
            toolSheet.Column(clmRef.Offset(0, 3).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 4).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 5).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 6).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 7).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 8).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 9).Start.Column).Hidden = !addDataVisible;
            toolSheet.Column(clmRef.Offset(0, 10).Start.Column).Hidden = !addDataVisible;
        }

        /// <summary>
        /// Excelの行から工具に変換する。
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private (Tool, string, string, bool, bool) SheetToTool(int row, MtType mtType, PathTools tools, bool lifeMacroLinkEnable)
        {
            // Set just before each row-level check error is thrown. The catch reads it to tell
            // collected errors, after which the import continues, from conversion errors, which
            // abort the import.
            var importErr = false;
            try
            {
                var tool = new Tool();
                string processStr = "", pgName = "";

                // The sheet row is turned into an offset from the tool number anchor. For example,
                // anchor row 6 and row 8 give offset 2, which is then applied to every column's
                // anchor.
                var offsetRow = row - CellReferences.KM_TNo.Cell.Start.Row;
                var toolNoText = CellReferences.KM_TNo.Offset(offsetRow, 0).GetValue<string>();
                // A blank tool number marks the end of data, and Import2 stops reading there, so
                // any rows after a blank one are ignored.
                if (toolNoText.IsNullOrEmpty())
                {
                    return (null, "", "", false, false);
                }

                // 工具番号の処理 番号 + H抜けの可能性があるため、
                // 工具番号 => 0 ~ 200
                // H        => [0, 1]
                var (convertOk, isH, toolNo) = ToolBase.ConvertToolNo(toolNoText.ToNarrow());
                // An unreadable tool number is thrown as a conversion error, which aborts the
                // import.
                if (!convertOk)
                {
                    ImportRowError(ResStr(5), row);
                }

                pgName = CellReferences.KM_Partn.Offset(offsetRow, 0).GetValueOrDefault("");
                processStr =  CellReferences.KM_Processn.Offset(offsetRow, 0).GetValueOrDefault("");

                tool.No = toolNo;
                tool.IsH = isH;
                var toolNoStr = tool.ToolNoStr;

                tool.Name = CellReferences.KM_TName.Offset(offsetRow, 0).GetValueOrDefault("");
                var cat = CellReferences.KM_TCate.Offset(offsetRow, 0).GetValueOrDefault("");
                // The category is matched by name, and the none category is used when no entry
                // matches.
                tool.ToolCategory = Infos.ToolCategories.FirstOrDefault(x => x.NameEquals(cat))?.No
                                 ?? ToolCategory.GetNone().No;
                var cSub = CellReferences.KM_TSubC.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.ToolSubcategory = Infos.ToolSubcategories.FirstOrDefault(x => x.Tag == GetValueTag(cSub))?.No
                                    ?? ToolSubcategory.GetNone().No;

                // On a machining machine type, a category equal to either of the two fixed turning
                // texts aborts the import. importErr is not set for it.
                if (mtType.IsMachining())
                {
                    if (cat.Equals("||旋削||".RemoveWPipe()) || cat.Equals("Lathe"))
                    {
                        throw new Exception(ResStr(26).FormatStr(tool.No, cat, cSub, tool.Name));
                    }
                }

                /* 刃数 */
                tool.CutterCount = CellReferences.KM_CutterNum.Offset(offsetRow, 0).GetValueOrDefault(-1);
                /* 外径 */
                tool.Dia = CellReferences.KM_ToolDia.Offset(offsetRow, 0).GetValueOrDefault(2000D);
                /* 突き出し */
                tool.Length = CellReferences.KM_ToolLength.Offset(offsetRow, 0).GetValueOrDefault(-1D);
                /* ツールメーカーの処理 Manufacturer */
                var maker = CellReferences.KM_Maker.Offset(offsetRow, 0).GetValueOrDefault("");
                // The maker is matched by the bracketed tag, and the none manufacturer's Id is
                // used when no tag matches.
                tool.Tool_ChipMaker = Infos.ToolManufacture.
                                            FirstOrDefault(x => x.TagStr == GetValueTag(maker))
                                            ?.Id
                                   ?? ToolManufacture.GetNone().Id;

                /* ツール型番  */
                tool.ModelNo1 = CellReferences.KM_ToolModelNo.Offset(offsetRow, 0).GetValueOrDefault("");
                // StrConv with Narrow turns full-width characters into half-width ones, so model
                // numbers typed in full width compare like ASCII ones.
                tool.ModelNo1 = Strings.StrConv(tool.ModelNo1, VbStrConv.Narrow);

                /* 下地 */
                var subs = CellReferences.KM_Substrate.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.Substrate = Infos.ToolSubstrates.FirstOrDefault(x => x.Tag == GetValueTag(subs))?.No
                              ?? ToolSubstrate.GetNone().No;

                /* 加工タイプ */
                var processType = CellReferences.KM_Processt.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.ProcessType = ProcessTypeMixin.FromTag(GetValueTag(processType));

                /* 刃先R */
                tool.EdgeR = CellReferences.KM_EdgeR.Offset(offsetRow, 0).GetValueOrDefault(0D);
                /* 工具タイプ */
                var headType = CellReferences.KM_HeadType.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.ToolHeadType = ToolHeadTypeMixin.FromTag(GetValueTag(headType));

                /* アタッチメント数定義有効 */
                var angleHeadEnabled =
                    CellReferences.KM_AngleHeadEnabled.Offset(offsetRow, 0).GetValueOrDefault("");
                // Case-insensitive substring test on "enabled", so any cell text containing that
                // word turns the flag on.
                tool.AngleHeadEnabled = angleHeadEnabled.ToUpper().Contains("Enabled".ToUpper());

                /* 寿命時間 */
                tool.LifeTime = CellReferences.KM_LifeTime.Offset(offsetRow, 0).GetValueOrDefault(0D);
                /* 寿命本数 */
                tool.LifeCount = CellReferences.KM_LifeCount.Offset(offsetRow, 0).GetValueOrDefault(0);
                var lifeCutForceCell = CellReferences.KM_LifeCutForce;
                // These optional columns are read only when the workbook defines their anchor, so
                // the tool keeps its default values otherwise.
                if (lifeCutForceCell.Cell != null)
                {
                    /* 寿命長 */
                    tool.LifeCutForceSum = CellReferences.KM_LifeCutForce.Offset(offsetRow, 0)
                                                         .GetValueOrDefault(0);
                }
                var lifeCutForceDistCell = CellReferences.KM_LifeCutForceDist;
                if (lifeCutForceDistCell.Cell != null)
                {
                    /* 寿命距離 */
                    tool.LifeCutForceDistSum =
                        CellReferences.KM_LifeCutForceDist.Offset(offsetRow, 0).GetValueOrDefault(0);
                }

                // CutterHeadMakerChipMaker => CutterHeadMaker
                var headMakerStr =
                    CellReferences.KM_CutterHeadMaker.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.CutterHeadMaker = Infos.ToolManufacture.
                                            FirstOrDefault(x => x.TagStr == GetValueTag(headMakerStr))
                                            ?.Id
                                    ?? ToolManufacture.GetNone().Id;

                tool.CutterHeadNum = CellReferences.KM_CutterHeadNum.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.CutterHeadNum = Strings.StrConv(tool.CutterHeadNum, VbStrConv.Narrow);
                tool.HolderNum = CellReferences.KM_HolderNum.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.HolderNum = Strings.StrConv(tool.HolderNum, VbStrConv.Narrow);
                tool.ArborNum = CellReferences.KM_ArborNum.Offset(offsetRow, 0).GetValueOrDefault("");
                tool.ArborNum = Strings.StrConv(tool.ArborNum, VbStrConv.Narrow);
                tool.ConnectionArborDia =
                    CellReferences.KM_ConnectionArborDia.Offset(offsetRow, 0).GetValueOrDefault(0D);

                // Macro numbers are read only on machines that link life macros. Values failing
                // InputRangeCheck become a collected import error.
                if (lifeMacroLinkEnable)
                {
                    if (CellReferences.KM_LifeMacroNo.Cell != null)
                    {
                        tool.ToolLifeMacroNo.Value =
                            CellReferences.KM_LifeMacroNo.Offset(offsetRow, 0).GetValueOrDefault(-1);
                    }

                    if (CellReferences.KM_ResetMacroNo.Cell != null)
                    {
                        //ToolLifeResetMacroNo
                        tool.ToolLifeResetMacroNo.Value = CellReferences.KM_ResetMacroNo.Offset(offsetRow, 0)
                                                                        .GetValueOrDefault(-1);
                    }

                    var checkOk = tool.ToolLifeMacroNo.InputRangeCheck() &&
                                  tool.ToolLifeResetMacroNo.InputRangeCheck();
                    if (!checkOk)
                    {
                        /* 工程名、工程番号が想像できるわけないので、ここから出す。 */
                        importErr = true;
                        App.ThrowException(ResStr(61).FormatStr(pgName, processStr, toolNoStr));
                    }
                }

                /* チェックエラー */
                var result = tool.RequiredItemCheck2(mtType);
                // RequiredItemCheck2 returns the failing items for this machine type. Their first
                // elements are joined into a collected error message.
                if (!result.IsNullOrEmpty())
                {
                    importErr = true;
                    App.ThrowException(ResStr(32).FormatStr(toolNoStr, pgName, processStr,
                                                            "  " + result.JoinStr(x => x.Item1)));
                }

                /* 工程名存在check。 */
                if (IsAnyProcess(pgName) && IsAnyProcess(processStr))
                {
                    if (tools.Items.Any(x => x.Value.No.Equals(tool.No)))
                    {
                        importErr = true;
                        App.ThrowException(string.Format(ResStr(50), pgName, processStr,
                                                          toolNoStr));
                    }
                }
                else if (!pgName.IsNullOrEmpty() && !processStr.IsNullOrEmpty() && !IsAnyProcess(pgName) &&
                         !IsAnyProcess(processStr))
                {
                    var key = new ToolsKey("", processStr, pgName, DateTime.UtcNow);
                    if (tools.OnumTools.ContainsKey(key) && tools.OnumTools[key].Any(x => x.Value.No.Equals(tool.No)))
                    {
                        importErr = true;
                        App.ThrowException(string.Format(ResStr(51), pgName, processStr, toolNoStr));
                    }
                }

                // Success: the last two flags are false, and Import2 files the tool using the part
                // and process strings returned with it.
                return (tool, pgName, processStr, false, false);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                ExcelException = ex;
                // Only flagged messages go to ErrMsgList. An unflagged exception comes back as a
                // conversion error, because the last element is !importErr.
                if (importErr)
                {
                    ErrMsgList.Add(ex.Message);
                }

                return (null, "", "", importErr, !importErr);
            }
        }

        public static void VersionMismatchMsg(ToolInfos infos)
        {
            // Opens the version mismatch form as a modal dialog with the given tables, and
            // disposes it when it closes.
            new ToolExcelVersionMismatchForm { Infos = infos }.ShowDialogAndDispose();
        }
    }
}
