/*
 * Runs a cycle-time analysis search and exports its results. It keeps a private copy of the
 * configured search condition and moves it to and from a search form's view model. Search queries
 * the service for analysis rows and machine history, then merges them into display rows. Edits
 * reach the shared config only when WriteConfig runs, so they can be abandoned. Grid columns are
 * fixed ones plus one per historical data type and month, and the Excel export matches their names
 * to add colour scales.
 */
using Ralvero.Common.Data;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OfficeOpenXml;
using OfficeOpenXml.ConditionalFormatting;
using System.Drawing;
using GalleVio.AzureDb;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
	public class CycleTimeAnalysisSearchSeq
	{
		public bool IsMaintenance { get; set; }
		public Func<List<MachineInfo>> AllMcsFunc { get; set; }
		internal CycleTimeAnalysisConfig SrcConfig { get; set; }
		/// <summary>
		/// Working copy edited through the form. Reset and load copy values into it rather than
		/// replace it, so it stays the same object for the instance's life.
		/// </summary>
		private readonly CycleTimeAnalysisSearchCondition _SearchCondition = new CycleTimeAnalysisSearchCondition();
		public List<CycleTimeDisplayData> Result { get; } = new List<CycleTimeDisplayData>();
		public CycleTimeAnalysisSearchSeq(CycleTimeAnalysisConfig cycleTimeAnalysisConfig, Func<List<MachineInfo>> allMcsFunc, bool isMaintenance = false)
		{
			this.SrcConfig = cycleTimeAnalysisConfig;
			// Copying rather than sharing keeps SrcConfig unchanged until WriteConfig.
			this._SearchCondition.CopyFrom(this.SrcConfig.SearchCondition);
			this.IsMaintenance = isMaintenance;
			this.AllMcsFunc = allMcsFunc;
		}
		public CycleTimeAnalysisSearchCondition SearchCondition => this._SearchCondition;
		/// <summary>
		/// Resource text plus a timestamp and the xlsx extension, under App.DocPath; a new name is
		/// built on each read.
		/// </summary>
		public string DefaultHistoryExcelFilePath
		{
			get
			{
				const string ext = "xlsx";
				var fileName = ResStr(2) + DateTimeMixIn.ToYYMMDD_HHMMSS(DateTime.Now, true) + "." + ext;
				return System.IO.Path.Combine(App.DocPath, fileName);
			}
		}
		private string DefaultResultExcelFilePath
		{
			get
			{
				const string ext = "xlsx";
				var fileName = ResStr(1) + DateTimeMixIn.ToYYMMDD_HHMMSS(DateTime.Now, true) + "." + ext;
				return System.IO.Path.Combine(App.DocPath, fileName);
			}
		}
		public void ClearSearchCondition()
		{
			// Resets to a fresh condition's defaults in place, so holders of SearchCondition see
			// the cleared values.
			this._SearchCondition.CopyFrom(new CycleTimeAnalysisSearchCondition());
		}
		public void ValidateConfig()
		{
			this._SearchCondition.Validate();
		}
		public void ConfigToCtl(SearchFormViewModel vm)
		{
			// Maps stored names back to enum members. Names matching no member's ToString are
			// dropped, and the result follows enum declaration order, not stored order.
			List<Material.Value> CreateMaterialValues(IList<string> source)
			{
				return Enum.GetValues(typeof(Material.Value)).Cast<Material.Value>().Where(x => source.Contains(x.ToString())).ToList();
			}

			vm.McIdFilterEnabled				= _SearchCondition.McIdFilterEnabled;
			vm.SelectedMcIds					= _SearchCondition.SelectedMcIdList;
			vm.MainProgramFilterEnabled			= _SearchCondition.MainProgramFilterEnabled;
			vm.SelectedMainProgramList			= _SearchCondition.SelectedMainProgramList;
			vm.WorkPartsNoFilterEnabled			= _SearchCondition.WorkPartsNoFilterEnabled;
			vm.SelectedWorkPartsNoList			= _SearchCondition.SelectedWorkPartsNoList;
			vm.WorkPartsNameFilterEnabled		= _SearchCondition.WorkPartsNameFilterEnabled;
			vm.SelectedWorkPartsNameList		= _SearchCondition.SelectedWorkPartsNameList;
			vm.ProcessNameFilterEnabled			= _SearchCondition.ProcessNameFilterEnabled;
			vm.SelectedProcessNameList			= _SearchCondition.SelectedProcessNameList;
			vm.MaterialFilterEnabled			= _SearchCondition.MaterialFilterEnabled;
			vm.SelectedMaterialValues			= CreateMaterialValues (_SearchCondition.SelectedMaterialList);
		}
		public List<DataGridViewColumn> CreateColumns(Font font = null)
		{
			if (font == null)
			{
				font = SystemFonts.DefaultFont;
			}
			// Maintenance mode takes the column set from GetInfos; otherwise
			// GetInfosWithoutSelect.
			var infos = IsMaintenance ? CycleTimeAnalysisColumns.GetInfos() : CycleTimeAnalysisColumns.GetInfosWithoutSelect();
			// Appends one column per historical data type per target month, newest month first;
			// the 24 months from GetTargetMonthList give 24 columns per type.
			foreach (var type in HistoricalDataTypeMixIn.GetAll())
			{
			foreach (var month in CycleTimeDisplayData.GetTargetMonthList())
			{
				// DisplayProperty packs "Month", the month text and the type key into one
				// comma-separated string, which also becomes the column name below.
				infos.Add(new GridDisplayInfo()
				{
					Header = HistoricalDataTypeMixIn.GetColumnHeader(type) + "\r\n" + string.Format(ResStr(3), month.ToYYYY(), month.ToMM()),
					DisplayProperty =
						"Month" + "," +
						month.ToYYMMDD(true) + "," +
						HistoricalDataTypeMixIn.GetKey(type),
					Format = "0.0"
				});
			}
			}

			List<DataGridViewColumn> columns = new();
			foreach (var info in infos)
			{
				// Only the IsSelected property becomes a centred checkbox column; every other info
				// becomes a regular column.
				bool isIsSelect = info.DisplayProperty.Equals("IsSelected");
				var column = isIsSelect ? info.ToCheckBoxColumn(font) : info.ToColumn(font, false);
				if (isIsSelect)
				{
					column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				}
				column.Name = info.DisplayProperty;
				columns.Add(column);
			}
			return columns;
		}
		public CycleTimeSearchForm CreateForm()
		{
			return new CycleTimeSearchForm(new SearchFormViewModel(this));
		}
		public void CtlToConfig(SearchFormViewModel vm)
		{
			// Mirror of ConfigToCtl: writes view-model values into the working condition and turns
			// materials back into their enum names.
			_SearchCondition.McIdFilterEnabled				= vm.McIdFilterEnabled;
			_SearchCondition.SelectedMcIdList				= vm.SelectedMcIds;
			_SearchCondition.MainProgramFilterEnabled		= vm.MainProgramFilterEnabled;
			_SearchCondition.SelectedMainProgramList		= vm.SelectedMainProgramList;
			_SearchCondition.WorkPartsNoFilterEnabled		= vm.WorkPartsNoFilterEnabled;
			_SearchCondition.SelectedWorkPartsNoList		= vm.SelectedWorkPartsNoList;
			_SearchCondition.WorkPartsNameFilterEnabled		= vm.WorkPartsNameFilterEnabled;
			_SearchCondition.SelectedWorkPartsNameList		= vm.SelectedWorkPartsNameList;
			_SearchCondition.ProcessNameFilterEnabled		= vm.ProcessNameFilterEnabled;
			_SearchCondition.SelectedProcessNameList		= vm.SelectedProcessNameList;
			_SearchCondition.MaterialFilterEnabled			= vm.MaterialFilterEnabled;
			_SearchCondition.SelectedMaterialList			= vm.SelectedMaterialValues.Select(x => x.ToString()).ToList();
		}
		public void Search()
		{
			// The analysis query takes the whole condition. The history query narrows only by
			// machine IDs, and only when that filter is enabled; otherwise it passes an empty
			// list.
			var items = App.Service.SearchCycleTimeAnalysisInfos(_SearchCondition);
			var histData = App.Service.SearchCycleTimeHistory(new SearchCycleTimeHistoryArgs()
			{
				TargetMcIdList = _SearchCondition.McIdFilterEnabled ? _SearchCondition.SelectedMcIdList : new(),
				SearchEnd = new(),
				SearchStart = new(),
			});
			var displayData = CreateDisplayData(items, histData);
			// Result is getter-only, so new rows go in through Initialize rather than by
			// reassignment.
			Result.Initialize(displayData);
			SrcConfig.SearchComp = 
				true;
		}
		public void WriteConfig()
		{
			SrcConfig.SearchCondition.CopyFrom(_SearchCondition);
		}
		public void WriteResultToExcels(Control owner, DataGridViewEx dgv)
		{
			var defaultPath =
				DefaultResultExcelFilePath;

			var filePath = KmSaveFileDialog.ShowAndOpen(owner, "xlsx", defaultPath);
			// A blank path from the dialog means nothing is written.
			if (filePath.IsNullOrWhiteSpace())
			{
				return;
			}

			// The IsSelected column is hidden during export, and finally restores its previous
			// visibility even if the export throws.
			var clm =
				dgv.Columns.ToList()
				.FirstOrDefault(x => x.DataPropertyName.Equals("IsSelected"));
			var clmVisible = clm?.Visible ?? false;
			if (clm != null)
			{
				clm.Visible = false;
			}

			try
			{
				// The write runs on a background task while this callback polls it every 100 ms.
				// On cancellation the callback returns without waiting for the task.
				Skin.CancelableProgress(ResStr(1), args =>
				{
					var task = Skin.Async(() =>
					{
						if (args.cancellationPending)
						{
							return;
						}
						CreateDgvToExcel(dgv).Write(dgv, filePath.ToFile());
						// The toast is skipped if cancellation arrived while writing.
						if (args.cancellationPending)
						{
							return;
						}
						Toast.Show(ResStr(4));
					});
					while (true)
					{
						if (args.cancellationPending)
						{
							return;
						}
						if (task.IsCompleted)
						{
							// Wait on the completed task rethrows any exception from the write,
							// wrapped in AggregateException.
							task.Wait();
							return;
						}
						Thread.Sleep(100.MSec());
					}
				});
			}
			finally
			{
				if (clm != null)
				{
					clm.Visible = clmVisible;
				}
			}
		}
		public DataGridViewToExcel CreateDgvToExcel(DataGridViewEx dgv, bool withoutIsSelectedClm = false)
		{
			var exporter = new DataGridViewToExcel()
			{
				CellWrapSupport = false,
				CellLineSupport = true,
			};
			// After the sheet is written, each column whose DataPropertyName contains a ratio
			// suffix gets a three-colour scale over its data rows.
			exporter.SheetWritten += (_, e) =>
			{
				if (dgv.RowCount < 1)
				{
					return;
				}
				foreach (var col in dgv.Columns.ToList())
				{
					if (CycleTimeDisplayData.RatioPropertyNames.Any(x => col.DataPropertyName.Contains(x)))
					{
						// Row 1 holds headers and Excel columns are 1-based, hence the offsets.
						// With 10 grid rows the range covers rows 2 to 11.
						var address = new ExcelAddress(2, col.Index + 1, dgv.RowCount + 1, col.Index + 1);
						var formatting = e.Sheet.ConditionalFormatting.AddThreeColorScale(address);
						var range = CycleTimeDisplayData.GetRatioColorRange();
						// Low, middle and high points take thresholds 98, 102 and 106 and their
						// colours from GetRatioColorRange, in that order.
						foreach (var (info, i) in List.New(formatting.LowValue, formatting.MiddleValue, formatting.HighValue).AndIndex())
						{
							info.Type = eExcelConditionalFormattingValueObjectType.Num;
							info.Value = range[i].Item1;
							info.Color = range[i].Item2;
						}
					}
				}
			};
			return exporter;
		}
		private List<CycleTimeDisplayData> CreateDisplayData(List<CycleTimeAnalysisInfo> items, List<CycleTimeAnalysisHistoryData> histData)
		{
			var ret = new List<CycleTimeDisplayData>();
			var dic = new Dictionary<string, List<CycleTimeAnalysisHistoryData>>();
			// Keys come from both sources, so every item's McId has a list, possibly empty, and
			// the lookup below cannot throw. History for machines with no item is grouped but
			// never read.
			var keys = items.Select(x => x.McId).Concat(histData.Select(x => x.McId)).Distinct().ToList();
			dic.Initialize(keys, _ => new List<CycleTimeAnalysisHistoryData>());
			foreach (var data in histData)
			{
				dic[data.McId].Add(data);
			}
			foreach (var item in items)
			{
				var hists = dic[item.McId];
				// Each analysis row is copied into a display row, whose CalcData filters this
				// machine's history further.
				var data = item.Clone<CycleTimeDisplayData>();
				data.CalcData(hists);
				ret.Add(data);
			}
			return ret;
		}
		/// <summary>
		/// Runs a full search in an off-screen form and writes its grid to the given worksheet.
		/// Returns false if cancellation is pending after the search or if the write throws; the
		/// form is closed in every case.
		/// </summary>
		public bool OutputExcelSheetUsingHiddenForm(ExcelWorksheet sheet)
		{
			return Skin.CancelableProgress(ResStr(5), args =>
			{
				using var frm = CreateForm();
				// Moved off screen before Show so the form runs without appearing in view.
				frm.MoveOutScreen();
				frm.Show();
				try
				{
					frm.SearchAndDraw();
					if (args.CancellationPending)
					{
						return false;
					}
					if (!Skin.ExceptionResult(() =>
					   {
						   CreateDgvToExcel(frm.Dgv, true).Write(frm.Dgv, sheet, args);
					   }))
					{
						return false;
					}
					return true;
				}
				finally
				{
					frm.Close();
				}
			});
		}
		private static string ResStr(int no)
		{
			// Resource strings are looked up by this class name plus a number.
			return App.ResStr.Get(nameof(CycleTimeAnalysisSearchSeq), no);
		}
		public void Delete(List<string> ids)
		{
			App.Service.DeleteCycleTimeData(new DeleteCycleTimeAnalysisDataArgs() { Ids = ids });
		}
	}
}
