/*
 * Moves a production plan list between the app and an Excel workbook, finding every cell through
 * PlanExcelCellReferences. Read lets the user pick a file, takes the date range from the day
 * header row, and counts plans by stepping down the plan-ID column. It then fills each plan from a
 * block of PlanRowCount rows, with one column per day. Write fills a workbook made from the
 * bundled template with machine data, day comments, every plan in the same row and column layout,
 * and a list of process names. Both directions share these offsets, so a written file can be read
 * back.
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
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.ProductionPlans;

namespace Ralvero.VALVARIO.ProductionPlanPlugin
{
	class ProductionPlanExcel
	{
		#region Read

		public ProductionPlanList Read(IWin32Window owner)
		{
			// Offers "temp.xlsm" in the document's folder as the starting choice in the file
			// dialog.
			var file = Program.Viewer.DocPath.ToDir().GetFile("temp." + Extension);

			file = file.SelectReadFile(owner, Extensions, true);

			// Null means the user cancelled, and callers must handle a null list.
			if (file == null)
			{
				return null;
			}

			var plans = new ProductionPlanList();

			Skin.Progress(ResStr(1), () =>
			{
				ExcelEPPlus.Read(file.FullName, book =>
				{
					var refs = new PlanExcelCellReferences(book);

					// 設備の情報
					plans.Config.McId = refs.McId.Cell.GetValue("");

					// 1日の合計に対する備考
					plans.Sum.Comment = refs.SumComment.Cell.GetValue("");

					// 開始日
					plans.Config.DateMin = refs.DaySumDate.Cell.GetValue(new DateTime());
					// The start date is required: an empty or non-date cell comes back as
					// default(DateTime), and reading stops with an error.
					if (plans.Config.DateMin.IsDefault())
					{
						Program.ThrowException(ResStr(2));
					}
					// 終了日
					foreach (var i in Enumerable.Range(0, MaxDatCount))
					{
						// Scans the date header to the right of the start cell. For example, if
						// dates fill columns 0 to 29 and column 30 is blank, then i is 30 and
						// DateMax is DateMin plus 29 days.
						if (refs.DaySumDate.Cell.Offset(0, i).GetValue("").IsNullOrWhiteSpace())
						{
							plans.Config.DateMax = plans.Config.DateMin + (i - 1).Day();
							break;
						}
					}

					// 1日ごとの合計に対する備考
					plans.Sums.Clear();
					// The i-th date from GetDates pairs with column i of the day-comment row.
					foreach (var (day, i) in plans.Config.GetDates().AndIndex())
					{
						plans.AddSum(day).Comment = refs.DaySumComment.Cell.Offset(0, i).GetValue("");
					}

					// 受注数
					var count = 0;
					// Plan i's ID sits 7*i rows below the first one, and counting stops at the
					// first blank ID. For example, IDs at offsets 0, 7 and 14 with a blank at 21
					// give a count of 3, and the cap is 200 plans.
					foreach (var i in Enumerable.Range(0, MaxPlanCount))
					{
						if (refs.PlanId.Cell.Offset(PlanRowCount * i, 0).GetValue("").IsNullOrWhiteSpace())
						{
							break;
						}
						count = i + 1;
					}

					// 受注に対する計画
					plans.Items.Clear();
					foreach (var i in Enumerable.Range(0, count))
					{
						ReadForPlan(plans, i, refs);
					}
				}).IfFalseThenException();
			});

			// Reached only after the workbook has been read without an exception.
			Toast.Show(ResStr(3));
			return plans;
		}

		/// <summary>
		/// Fills one plan from its block, where every field cell is offset by row and each day's
		/// cells are also offset by the day index as a column.
		/// </summary>
		void ReadForPlan(ProductionPlanList plans, int planIndex, PlanExcelCellReferences refs)
		{
			var plan = new ProductionPlan();

			// For example, planIndex 2 gives row 14.
			var row = PlanRowCount * planIndex;

			// 計画ID
			plan.Id = refs.PlanId.Cell.Offset(row, 0).GetValue("");
			// 受注番号
			plan.OrderNo = refs.OrderNo.Cell.Offset(row, 0).GetValue("");
			// 取引先
			plan.Client = refs.Client.Cell.Offset(row, 0).GetValue("");
			// 部品名
			plan.PartsName = refs.PartsName.Cell.Offset(row, 0).GetValue("");
			// 部品番号
			plan.PartsNo = refs.PartsNo.Cell.Offset(row, 0).GetValue("");
			// 工程名
			plan.ProcessName = refs.ProcessName.Cell.Offset(row, 0).GetValue("");
			// 集中工程
			plan.IntensityMode = refs.IntensityMode.Cell.Offset(row, 0).GetValue("");
			// 計画数
			plan.Sum.PlanCount = refs.TotalPlanCount.Cell.Offset(row, 0).GetValue(0);
			// 納期
			plan.DeliveryDate = refs.DeliveryDate.Cell.Offset(row, 0).GetValue(new DateTime());
			// 完了日
			plan.FinishDate = refs.FinishDate.Cell.Offset(row, 0).GetValue(new DateTime());
			// 到着日
			plan.ArrivalDate = refs.ArrivalDate.Cell.Offset(row, 0).GetValue(new DateTime());
			// 着手日
			plan.StartDate = refs.StartDate.Cell.Offset(row, 0).GetValue(new DateTime());
			// 有効期限
			plan.AutoExpirationDate = refs.ExpirationDate.Cell.Offset(row, 0).Formula.IsNullOrWhiteSpace().Not();
			// If the expiration cell holds a formula, the plan is marked automatic and no date is
			// read. Otherwise the literal date in the cell is used.
			if (plan.AutoExpirationDate.Not())
			{
				plan.ExpirationDate = refs.ExpirationDate.Cell.Offset(row, 0).GetValue(new DateTime());
			}
			// 自動運転中生産工数（分）
			plan.AutoProcessMinuteStr = refs.AutoProcessMinute.Cell.Offset(row, 0).GetValue("");
			// 自動運転中停止時間（分）
			plan.StopInPrgMinuteStr = refs.StopInPrgMinute.Cell.Offset(row, 0).GetValue("");
			// 初品セット時間（分）
			plan.FirstSetupMinute = refs.FirstSetupMinute.Cell.Offset(row, 0).GetValue(0.0);
			// 終品セット準備工数（分）
			plan.LastSetupMinute = refs.LastSetupMinute.Cell.Offset(row, 0).GetValue(0.0);
			// 予備加工数余裕率（％）
			plan.SpareRate = refs.SpareRate.Cell.Offset(row, 0).GetValue(0.0) * 100; // エクセルでは百分率だから 100 を掛ける
																					 // 備考
			plan.Comment = refs.Comment.Cell.Offset(row, 0).GetValue("");
			// 備考
			plan.Sum.Comment = refs.PlanSumComment.Cell.Offset(row, 0).GetValue("");

			// 計画ごとの計画数量、実績数量、不良数量、補正数量
			foreach (var (day, i) in plans.Config.GetDates().AndIndex())
			{
				// Adds one day entry per date in the list's range, so every plan has entries for
				// exactly those days.
				var item = plan.Add(day);
				item.PlanCount = refs.DayPlanCount.Cell.Offset(row, i).GetValue(0);
				item.FinishCount = refs.DayFinishCount.Cell.Offset(row, i).GetValue(0);
				item.NgCount = refs.DayNgCount.Cell.Offset(row, i).GetValue(0);
				item.CorrectCount = refs.DayCorrectCount.Cell.Offset(row, i).GetValue(0);
				item.PlanMinute = refs.DayPlanMinute.Cell.Offset(row, i).GetValue(0.0);
				item.FinishMinute = refs.DayFinishMinute.Cell.Offset(row, i).GetValue(0.0);
				item.Comment = refs.DayComment.Cell.Offset(row, i).GetValue("");
			}

			plans.Items.Add(plan);
		}

		#endregion

		#region Write

		/// <summary>
		/// Proposes "&lt;machine name&gt;.xlsm" in the document's folder, and returns quietly if
		/// the user cancels the dialog.
		/// </summary>
		public void Write(Control owner, ProductionPlanList plans, MachineInfo mc, List<PipeProcessInfo> processInfos)
		{
			var file = Program.Viewer.DocPath.ToDir().GetFile(mc.Name + "." + Extension);
			file = file.SelectWriteFileAndOpen(owner, Extension);

			if (file == null) { return; }

			Skin.Progress(ResStr(4), () =>
			{
				// Starts from the template, so the cell references resolve against the template's
				// layout.
				ExcelEPPlus.Write(file.FullName, TemplateFile.FullName, book =>
				{
					var refs = new PlanExcelCellReferences(book);
					// 出力日
					refs.OutputDate.Cell.SetValue(DateTime.Now.ToYYYYMMDD());
					// 設備番号
					refs.McId.Cell.SetValue(mc.McId);
					// 名前
					refs.McName.Cell.SetValue(mc.Name);
					// 設備番号 + 名前
					refs.McFullName.Cell.SetValue(mc.McStr("_"));
					// 言語
					refs.Language.Cell.SetValue(GetLanguageText());
					// 1日の合計に対する備考
					refs.SumComment.Cell.SetValue(plans.Sum.Comment);

					// 開始日
					refs.DaySumDate.Cell.SetValue(plans.Config.DateMin.ToOADate());
					// 1日ごとの合計に対する備考
					foreach (var (day, i) in plans.Config.GetDates().AndIndex())
					{
						// Writes each date's comment from its daily sum into the matching column.
						var sum = plans.GetSum(day);
						refs.DaySumComment.Cell.Offset(0, i).SetValue(sum.Comment);
					}

					// 受注に対する計画
					refs.BeginDay.Cell.Offset(0, plans.Config.DayCount, 100, MaxDatCount).SetValue(null);
					// Writes each plan in list order, and its index sets the row block.
					foreach (var (plan, i) in plans.Items.AndIndex())
					{
						WriteForPlan(plans, plan, i, refs);
					}

					// Writes one row per process, with part name, part number, process name and
					// display name.
					foreach (var (processInfo, i) in processInfos.AndIndex())
					{
						// 部品名
						refs.PartsNameList.Cell.Offset(i, 0).SetValue(processInfo.PartsName);
						// 部品番号
						refs.PartsNoList.Cell.Offset(i, 0).SetValue(processInfo.PartsNum);
						// 工程名
						refs.ProcessNameList.Cell.Offset(i, 0).SetValue(processInfo.ProcessName);
						// 表示名
						refs.DisplayNameList.Cell.Offset(i, 0).SetValue(processInfo.ToStr());
					}
				}).IfFalseThenException();
			});
			Toast.Show(ResStr(5));
		}

		/// <summary>
		/// Mirrors ReadForPlan cell for cell, so the stride and offsets here must match it.
		/// </summary>
		void WriteForPlan(ProductionPlanList plans, ProductionPlan plan, int planIndex, PlanExcelCellReferences refs)
		{
			var row = PlanRowCount * planIndex;

			// 計画ID
			refs.PlanId.Cell.Offset(row, 0).SetValue(plan.Id);
			// 受注番号
			refs.OrderNo.Cell.Offset(row, 0).SetValue(plan.OrderNo);
			// 取引先
			refs.Client.Cell.Offset(row, 0).SetValue(plan.Client);
			// 部品名
			refs.PartsName.Cell.Offset(row, 0).SetValue(plan.PartsName);
			// 部品番号
			refs.PartsNo.Cell.Offset(row, 0).SetValue(plan.PartsNo);
			// 工程名 
			refs.ProcessName.Cell.Offset(row, 0).SetValue(plan.ProcessName);
			// 集中工程
			refs.IntensityMode.Cell.Offset(row, 0).SetValue(plan.IntensityMode);
			// 納期
			refs.DeliveryDate.Cell.Offset(row, 0).SetValue(DateToStr(plan.DeliveryDate));
			// 完了日
			refs.FinishDate.Cell.Offset(row, 0).SetValue(DateToStr(plan.FinishDate));
			// 到着日
			refs.ArrivalDate.Cell.Offset(row, 0).SetValue(DateToStr(plan.ArrivalDate));
			// 着手日
			refs.StartDate.Cell.Offset(row, 0).SetValue(DateToStr(plan.StartDate));
			// 有効期限
			if (plan.AutoExpirationDate.Not())
			{
				// For automatic plans the cell is left as the template has it. On Read, a formula
				// in that cell is what sets AutoExpirationDate.
				refs.ExpirationDate.Cell.Offset(row, 0).SetValue(DateToStr(plan.ExpirationDate));
			}
			// 自動運転中生産工数（分）
			refs.AutoProcessMinute.Cell.Offset(row, 0).SetValue(plan.AutoProcessMinuteStr);
			// 自動運転中停止時間（分）
			refs.StopInPrgMinute.Cell.Offset(row, 0).SetValue(plan.StopInPrgMinuteStr);
			// 初品セット時間（分）
			refs.FirstSetupMinute.Cell.Offset(row, 0).SetValue(plan.FirstSetupMinute);
			// 終品セット準備工数（分）
			refs.LastSetupMinute.Cell.Offset(row, 0).SetValue(plan.LastSetupMinute);
			// 予備加工数余裕率（％）
			refs.SpareRate.Cell.Offset(row, 0).SetValue(plan.SpareRate / 100d); // エクセルでは百分率だから 100 で割る
																				// 備考
			refs.Comment.Cell.Offset(row, 0).SetValue(plan.Comment);
			// 備考
			refs.PlanSumComment.Cell.Offset(row, 0).SetValue(plan.Sum.Comment);

			// 計画ごとの計画数量、実績数量、不良数量、補正数量
			foreach (var (day, i) in plans.Config.GetDates().AndIndex())
			{
				// A day with no entry in the plan is skipped, which leaves its columns as they
				// were.
				var item = plan[day];
				if (item != null)
				{
					refs.DayPlanCount.Cell.Offset(row, i).SetValue(item.PlanCount);
					refs.DayFinishCount.Cell.Offset(row, i).SetValue(item.FinishCount);
					refs.DayNgCount.Cell.Offset(row, i).SetValue(item.NgCount);
					refs.DayCorrectCount.Cell.Offset(row, i).SetValue(item.CorrectCount);
					// Minutes are written from the string form converted to a number, while Read
					// fills PlanMinute and FinishMinute directly.
					refs.DayPlanMinute.Cell.Offset(row, i).SetValue(item.PlanMinuteStr.ToDbl());
					refs.DayFinishMinute.Cell.Offset(row, i).SetValue(item.FinishMinuteStr.ToDbl());
					refs.DayComment.Cell.Offset(row, i).SetValue(item.Comment);
				}
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// Upper bound on day columns scanned when finding the end date.
		/// </summary>
		int MaxDatCount => 100;

		/// <summary>
		/// Upper bound on plan blocks scanned when counting plans.
		/// </summary>
		int MaxPlanCount => 200;

		/// <summary>
		/// An unset date (default DateTime) is written as an empty cell, not as a year-1 date.
		/// </summary>
		string DateToStr(DateTime date) => date.IsDefault() ? "" : date.ToYYYYMMDD();

		/// <summary>
		/// Picks fixed text for the language cell: one value when ResString.Language is "JP",
		/// otherwise "English".
		/// </summary>
		string GetLanguageText() => ResString.Language == "JP" ? "||日本語||".RemoveWPipe() : "English";

		/// <summary>
		/// The template is expected in a Resources folder beside the executable.
		/// </summary>
		public static FileInfo TemplateFile => Program.Viewer.ExePath.ToDir().GetFile(@"Resources\" + "ProductionPlanTemplate.xlsm");

		/// <summary>
		/// Each plan takes this many rows, and both Read and Write use this stride.
		/// </summary>
		int PlanRowCount => 7;
		string Extension => "xlsm";
		/// <summary>
		/// Read accepts both formats, while Write always saves as xlsm.
		/// </summary>
		string[] Extensions => new[] { "xlsm", "xlsx" };

		/// <summary>
		/// Looks up message number no in this class's resource section.
		/// </summary>
		static string ResStr(int no) => ViewerPlugin.ResStr.Get("ProductionPlanExcel", no);

		#endregion
	}
}
