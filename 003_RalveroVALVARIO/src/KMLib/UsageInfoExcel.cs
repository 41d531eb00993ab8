/*
 * Writes usage records to an Excel workbook with a "Monthly" sheet and a "Daily" sheet.
 * OutputExcel stores the records in the static Infos property, and both sheet builders read it, so
 * it must be set before they run. The monthly sheet first folds the records into one per PC per
 * month. Both sheets then go through WriteInfos, which writes a two-row coloured header and the
 * data rows for each year-month block. It then auto-fits every column that was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using GalleVio;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Drawing;
using OfficeOpenXml.Drawing.Chart;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib
{

  static class EpplusMixin
  {
    public static void SetThinBorder(this ExcelRange range)
    {
      range.Style.Border.BorderAround(ExcelBorderStyle.Thin);
    }
  }
  
  public static class UsageInfoExcel
  {
    private static readonly Color MonthHeaderColor1 = Color.FromArgb(0xFF, 0x80, 0x33, 0x00);
    private static readonly Color MonthHeaderColor2 = Color.FromArgb(0xFF, 0xFF, 0xE0, 0xCC);
    private static readonly Color DayHeaderColor1 = Color.FromArgb(0xFF, 0x0C, 0x4E, 0x3F);
    private static readonly Color DayHeaderColor2 = Color.FromArgb(0xFF, 0xB9, 0xE1, 0xD8);
    /// <summary>
    /// Returns false instead of throwing. Any exception, including a false result from
    /// ExcelEPPlus.Write, is recorded with App.SetErr.
    /// </summary>
    public static bool OutputExcel(List<UsageInfo> infos, string writePath)
    {
      try
      {
        Infos = infos;
        if (ExcelEPPlus.Write(writePath, wb =>
        {
          CreateMonthlySheet(wb);
          CreateDailySheet(wb);
        }).Not()) { App.ThrowException(); }
        return true;
      }
      catch (Exception e) { App.SetErr(e); return false; }
    }
    private const string Page1Name = "Monthly";
    private const string Page2Name = "Daily";
    private static List<UsageInfo> Infos { get; set; }
    private static void CreateMonthlySheet(ExcelWorkbook wb)
    {
      // The monthly sheet is taken by position, so it reuses the workbook's first sheet if one
      // exists. The daily sheet below is looked up by name.
      var sheet = wb.Worksheets[1] ?? wb.Worksheets.Add(Page1Name);
      sheet.Name = Page1Name;
      WriteInfos(ToMonthlyInfos(), sheet, false);
    }
    private static List<UsageInfo> ToMonthlyInfos()
    {
      var ret = new List<UsageInfo>();
      // Records are sorted by date first. This makes each month block come out in chronological
      // order.
      var groups = Infos.OrderBy(x => x.Date).GroupBy(x => x.Date.ToYYYYMM());
      foreach (var group in groups)
      {
        var monthStr = group.Key;
        // The year is read from the first four characters of the key and the month from the last
        // two. The block's date becomes the first of that month.
        var d = new DateTime(monthStr.Left(4).ToInt(), monthStr.Right(2).ToInt(), 1);
        foreach (var group2 in group.GroupBy(x => x.PcName))
        {
          var list = group2.ToList();
          // After the descending sort, the newest record of the month supplies all copied fields.
          // For example, if a PC has records on the 3rd and the 20th, the 20th's fields are kept,
          // the three counters are summed, and the date is set to the 1st.
          list.Sort((x, y) => y.Date.CompareTo(x.Date));
          var info = new UsageInfo();
          info.CopyFromInfo(list.First());
          info.LoginCount = list.Sum(x => x.LoginCount);
          info.LoginTime = list.Sum(x => x.LoginTime);
          info.DataGetCount = list.Sum(x => x.DataGetCount);
          info.Date = d;
          ret.Add(info);
        }
      }
      return ret;
    }
    private static void CreateDailySheet(ExcelWorkbook wb)
    {
      var sheet = wb.Worksheets[Page2Name] ?? wb.Worksheets.Add(Page2Name);
      sheet.Name = Page2Name;
      WriteInfos(Infos, sheet, true);
    }
    private static List<List<string>> GetHeaderStrs(bool isDaily, string monthStr)
    {
      var ret = new List<List<string>>();
      {
        var temp = new List<string>();
        ret.Add(temp);
        // This title row is merged across the full header width in CreateHeader.
        temp.Add(isDaily ? $"Daily User Statistics for {monthStr}" : $"Monthly User Statistics for {monthStr}");
      }
      {
        var temp = new List<string>();
        ret.Add(temp);
        // Header cells are placed by position from column 1, so this order must match the columns
        // from ToExcelData for the same isDaily value; the Date column exists only on the daily
        // sheet.
        if (isDaily) { temp.Add(nameof(UsageInfo.Date)); }
        temp.Add(nameof(UsageInfo.Account));
        temp.Add(nameof(UsageInfo.Name));
        temp.Add("PC Name");
        temp.Add(nameof(UsageInfo.Company));
        temp.Add(nameof(UsageInfo.Location));
        temp.Add(nameof(UsageInfo.Department));
        temp.Add(nameof(UsageInfo.Group));
        temp.Add(nameof(UsageInfo.Division));
        temp.Add(nameof(UsageInfo.Mail));
        temp.Add("Login Count");
        temp.Add("Login Time[min]");
        temp.Add("Data Get Count");
        temp.Add("IP Address");
        temp.Add(nameof(UsageInfo.Country));
      }
      return ret;
    }
    /// <summary>
    /// ヘッダーを作成する。作成した行数が返る
    /// </summary>
    private static int CreateHeader(string dateStr, ExcelWorksheet sheet, int currentRow, List<int> writeColumnList, bool isDaily)
    {
      var list = GetHeaderStrs(isDaily, dateStr);
      var maxClmCount = list.Max(x => x.Count);

      var rowCount = 0;
      foreach (var row in list)
      {
        var r = currentRow + rowCount;
        for (var i = 0; i < row.Count; i++)
        {
          var clm = i + 1;
          sheet.Cells[r, clm]
            .SetValue(row[i]);
          sheet.Cells[r, clm]
            .SetThinBorder();
          writeColumnList.Add(clm);
        }
        var range = sheet.Cells[r, 1, r, maxClmCount];
        // Only the first (title) row is merged.
        range.Merge = rowCount == 0;
        List<Color> colors;
        if (!isDaily)
        {
          colors = new List<Color> { MonthHeaderColor1, MonthHeaderColor2 };
        }
        else
        {
          colors = new List<Color> { DayHeaderColor1, DayHeaderColor2 };
        }
        range.Style.Fill.PatternType = ExcelFillStyle.Solid;
        // The colour is picked by row index from a two-entry list, so the header can have at most
        // two rows. GetHeaderStrs returns exactly two. BackToFore derives the font colour from the
        // fill colour.
        var c2 = colors[rowCount].BackToFore();
        range.Style.Fill.BackgroundColor.SetColor(colors[rowCount]);
        range.Style.Font.Color.SetColor(c2);
        rowCount++;
      }
      return rowCount;
    }
    /// <summary>
    /// 年月ごとにグループ分けする
    /// </summary>
    private static void WriteInfos(List<UsageInfo> mInfos, ExcelWorksheet sheet, bool isDaily)
    {
      // Blocks appear in the order each year-month first occurs in the list. On the daily sheet
      // that order comes from the caller's list.
      var dateGroups = mInfos.GroupBy(x => x.Date.ToYYYYMM());
      var currentRow = 1;
      var writeColumnList = new List<int>();
      foreach (var dateGroup in dateGroups)
      {
        var dateStr = dateGroup.Key;
        // Each block after the first is preceded by one empty row.
        if (currentRow != 1) { currentRow++; }
        var dRowCount = CreateHeader(dateStr, sheet, currentRow, writeColumnList, isDaily);
        currentRow += dRowCount;
        var infoStrLists = dateGroup.OrderBy(x => x.Date).Select(x => x.ToExcelData(isDaily));
        foreach (var row in infoStrLists)
        {
          for (var i = 0; i < row.Count; i++)
          {
            var clm = i + 1;
            sheet.Cells[currentRow, clm].SetValue(row[i]);
            sheet.Cells[currentRow, clm].SetThinBorder();
            writeColumnList.Add(clm);
          }
          currentRow++;
        }
      }
      // Columns repeat once per written cell, so duplicates are removed before each column is
      // auto-fitted once.
      writeColumnList = writeColumnList.RemoveOverlap();
      foreach (var col in writeColumnList)
      {
        sheet.Column(col).AutoFit();
      }
    }
  }
}
