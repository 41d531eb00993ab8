/*
 * Shows one row per learning item with its dates, judgement and abnormality maxima drawn as
 * horizontal bars. Init stores the result and item list, and Draw reads them to set column
 * visibility, add per-channel bar columns and fill every row. SelectedItem and SelectItem map grid
 * rows back to items. The Excel button runs the export through ResultPage.ExecAsync and adds Excel
 * data bars for the bar-chart columns.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages;
using GalleVio;
using GalleVio.Ai;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Ralvero.Common;
#nullable enable

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin;

internal partial class LearningResultItemGrid : UserControl
{
    public ResultPage? ResultPage { get; set; }

    /// <summary>
    /// Starting with an empty handler lets the double-click code raise the event without a null
    /// check.
    /// </summary>
    public event EventHandler ItemDoubleClicked = (_, i) => { };

    LearningResult Result { get; set; } = new();
    List<LearningItem> Items { get; set; } = new();
    /// <summary>
    /// This list only grows. Columns beyond the current channel count are hidden in Draw, not
    /// removed.
    /// </summary>
    List<DataGridViewHBarChartColumn> ChAbnormalValueCols { get; } = new();

    public LearningResultItemGrid()
    {
        InitializeComponent();
        // These assignments must come after InitializeComponent, which creates the columns, and
        // they replace the designer header text with resource strings.
        colDateMin.HeaderText = ResStr(5);
        colDateMax.HeaderText = ResStr(6);
        colSpan.HeaderText = ResStr(7);
        colOverRide.HeaderText = ResStr(8);
        colFileName.HeaderText = ResStr(9);
        colGroup.HeaderText = ResStr(10);
        colJudge.HeaderText = ResStr(11);
        colAbnormalValue.HeaderText = ResStr(12);
        btnExcelWrite.Text = ResStr(14);
    }

    public void Init(LearningResult result, List<LearningItem> items)
    {
        Result = result;
        Items = items;
    }

    LearningConfig Config => Result.Config;

    public void Draw()
    {
        lblCount.Text = string.Format(ResStr(1), Items.Count);
        dgvItems.ColumnHeadersDefaultCellStyle.Font = FontMixIn.CreateSizeChangedFont(dgvItems.Font, 10);
        dgvItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        dgvItems.ColumnHeadersHeight = 70;

        colDateMin.Visible = Config.SrcDataType.IsCutResult();
        colDateMax.Visible = Config.SrcDataType.IsCutResult();
        colSpan.Visible = Config.SrcDataType.IsCutResult();
        colOverRide.Visible = Config.SrcDataType.IsCutResult() && Config.MajorType.SpeedOverrideSupport();
        colFileName.Visible = Config.SrcDataType.IsCsv();

        // With ColCount 5 on one Draw and 3 on the next, five columns stay in the grid and the
        // loop below hides the last two.
        while (ChAbnormalValueCols.Count < Config.ColCount)
        {
            var col = new DataGridViewHBarChartColumn { ReadOnly = true, Resizable = DataGridViewTriState.False, Width = 150, FillWeight = 1 };
            ChAbnormalValueCols.Add(col);
            dgvItems.Columns.Add(col);
        }
        foreach (var (ch, i) in ChAbnormalValueCols.AndIndex())
        {
            ch.Visible = i < Config.ColCount;
            ch.HeaderText = Config.GetColName(i) + ResStr(2);
        }

        // One shared axis maximum makes the bars comparable across rows. Each channel gets its own
        // maximum, and a missing channel counts as 0, as does an empty item list.
        var max = Items.MaxOrDefault(x => x.MaxY, 0);
        var chMaxs = Enumerable.Range(0, Config.ColCount).ToList(i => Items.MaxOrDefault(x => x.Chs.ValueOrDefault(i)?.MaxY ?? 0, 0));
        var chartColor = Gui.AccentColor.Blend(Color.Black, 0.4);

        dgvItems.RefreshRows(Items, (row, item) =>
        {
            // The row number comes from the item's position in Items, so a duplicated item shows
            // its first position.
            var index = Items.IndexOf(item);
            row.Cell(colNo).Value = index + 1;
            row.Cell(colDateMin).Value = item.TargetStartDateStr;
            row.Cell(colDateMax).Value = item.TargetEndDateStr;
            row.Cell(colSpan).Value = item.TargetTimeStr;
            row.Cell(colOverRide).Value = item.ProcessEnd.AverageFeedOverrideStr;
            row.Cell(colFileName).Value = item.File?.Name ?? "";
            SetJudge(row.Cell(colGroup), Config.IsOkKey(item.Key), item.IsSimulated, item.SimulatedType, item.SimulatedChangeLevel);
            SetJudge(row.Cell(colJudge), item.Judge(Result));
            // The cell value is rounded to six significant digits through a string round trip,
            // while ChartValue keeps full precision. For example, 0.123456789 displays as
            // 0.123457.
            row.Cell(colAbnormalValue).Value = item.MaxY.ToString("G6").ToDbl();
            row.Cell(colAbnormalValue).AsHBarChart().XAxisMax = max;
            row.Cell(colAbnormalValue).AsHBarChart().ChartValue = item.MaxY;
            row.Cell(colAbnormalValue).AsHBarChart().ChartColor = chartColor;
            // Zip stops at the shorter sequence. ChAbnormalValueCols always holds at least
            // ColCount columns, so every channel gets a cell.
            foreach (var (i, ch) in Enumerable.Range(0, Config.ColCount).Zip(ChAbnormalValueCols))
            {
                var cell = row.Cell(ch);
                cell.Value = item.Chs.ValueOrDefault(i)?.MaxY.ToString("G6").ToDbl() ?? 0;
                cell.AsHBarChart().XAxisMax = chMaxs[i];
                cell.AsHBarChart().ChartValue = item.Chs.ValueOrDefault(i)?.MaxY ?? 0;
                cell.AsHBarChart().ChartColor = chartColor;
            }
        });
    }

    void SetJudge(DataGridViewCell cell, bool isOk, bool isSimulated = false, AiSimulatedNgType simulatedType = AiSimulatedNgType.None, int changeLevel = 0)
    {
        // The text colour is derived from the judge background, so it always contrasts with it.
        cell.Style.SetBackColors(Gui.GetJudgeColor(isOk));
        cell.Style.SetForeColors(cell.Style.BackColor.BackToFore());
        string value = isOk ? ResStr(3) : ResStr(4);
        // For simulated items, the resource label, type name and change level are joined with ":",
        // blanks are dropped, and the result is bracketed after the OK/NG text.
        if (isSimulated)
        {
            var values = List.New(ResStr(16));
            if (simulatedType != AiSimulatedNgType.None)
            {
                values.Add(simulatedType.Name());
                values.Add(LearningItem.GetSimulatedChangeLevelStr(simulatedType, changeLevel));
            }
            value += values.RemoveNullOrWhiteSpace().JoinStr(":").AddBracket("(");
        }
        cell.Value = value;
    }

    /// <summary>
    /// MultiSelect is off, so at most one row is selected. The result is null when nothing is
    /// selected or the row tag is not a LearningItem.
    /// </summary>
    public LearningItem? SelectedItem => dgvItems.SelectedRows.ToList().FirstOrDefault()?.TagOrDefault<LearningItem>();

    public void SelectItem(LearningItem item)
    {
        // Matching is by equality on the tag, and every matching row is scrolled to and selected.
        foreach (var row in dgvItems.Rows.ToList())
            if (row.TagOrDefault<LearningItem>() == item)
            {
                dgvItems.ScrollAt(row);
                row.Selected = true;
            }
    }

    void dgvItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // A double-click on the column header arrives with RowIndex -1 and is ignored.
        if (e.RowIndex < 0) return;
        ItemDoubleClicked(this, EventArgs.Empty);
    }

    static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(LearningResultItemGrid), no);

    void btnExcelWrite_Click(object sender, EventArgs e)
    {
        // The proposed name is a date and time stamp in the document folder, and the user may
        // change it. A null result means the user cancelled.
        var target = (Program.Viewer.DocPath + @"\" + DateTime.Now.ToYYMMDD(true) + "_" + DateTime.Now.ToHHMMSS(true) + ".xlsx").ToFile();
        target = target.SelectWriteFileAndOpen(FindForm(), target.Extension);
        if (target == null) Program.ThrowCancel();
        ResultPage.ExecAsync(() =>
        {
            // The writer's own data-bar handling is off, and bars are added afterwards in
            // SheetWritten.
            var excel = new DataGridViewToExcel
            {
                CellBackColorSupport = true,
                CellForeColorSupport = true,
                DataBarSupport = false,
                CellWrapSupport = false,
            };
            excel.SheetWritten += (_, e2) =>
            {
                // Bar columns are detected by the cell type in row 0. The range runs from sheet
                // row 2, below the header, to RowCount+1, and Index+1 converts to Excel's 1-based
                // columns.
                foreach (var x in dgvItems.Columns.ToList())
                    if (x.Cell(0) is DataGridViewHBarChartCell)
                        excel.CreateDataBar(e2.Sheet, new(2, x.Index + 1, dgvItems.RowCount + 1, x.Index + 1), x.Cell(0)!);
            };
            excel.Write(dgvItems, target);
            Toast.Show(ResStr(13));
        });
    }
}
