/*
 * McState holds one machine's image, machine info, state detail, process model and operation
 * manual, and derives everything else once in its constructor. That includes the current model
 * row, the predicted stop and processing times, the label color, the summary text, and the
 * station, style and task parsed from the active pause comment. The constructor must compute
 * NextOrCurrentStopModel before SetPauseCommentInfo reads it. The static CreateMcStates overloads
 * pair each McStateDetail with its MachineInfo, its image, the model found in an
 * McProcessModelCollection and a matching manual, and CalcForecastInfos orders the results for the
 * forecast list. FormatMinutesStr formats minute values for display, and DebugLog writes the
 * computed values to the app log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.TransferRobots;
using GalleVio;
using GalleVio.Mobile;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.OperationForecasts
{
	/// <summary>
	/// 装置状況情報(1装置、Wf情報はMC状態情報で参照)
	/// </summary>
	public class McState
	{
		/// <summary>
		/// 装置画像
		/// </summary>
		public Bitmap McImage { get; }

		/// <summary>
		/// 装置情報
		/// </summary>
		public MachineInfo MachineInfo { get; }

		/// <summary>
		/// MC状態情報
		/// </summary>
		public McStateDetail McStateDetail { get; }

		/// <summary>
		/// MC実施工程情報のモデル
		/// </summary>
		public McProcessModel McProcessModel { get; }

		/// <summary>
		/// 取得したモデルのルーチンの現在行のモデル情報を保持する
		/// </summary>
		public McProcessModelInfo CurrentModelInfo { get; }

		/// <summary>
		/// 次の停止する行までのモデル情報
		/// or 次の停止が無い場合、現在動作中のモデル情報
		/// </summary>
		public McProcessModelInfo NextOrCurrentStopModel { get; set; } = null;

		/// <summary>
		/// 取得中の工程の指示書情報(無い場合は表示不要)
		/// </summary>
		public OperationManualInfo ManualInfo { get; }

		/// <summary>
		/// 現在有効な停止理由コメント
		/// </summary>
		public string PauseComment { get; set; } = "";

		/// <summary>
		/// ステーション番号
		/// </summary>
		public int StationNo { get; set; } = -1;

		/// <summary>
		/// スタイル番号
		/// </summary>
		public int StyleNo { get; set; } = -1;

		/// <summary>
		/// 停止目的のステーション作業番号
		/// </summary>
		public int TaskNo { get; set; } = -1;

		/// <summary>
		/// 次工程が指定されているかどうか
		/// </summary>
		public bool HasNextProcess { get; set; } = false;

		/// <summary>
		/// 装置マニュアルデータ使用可能判定(自社装置以外はfalse)
		/// </summary>
		public bool CanUseOperationManual => MachineInfo.IsMyCompany;

		/// <summary>
		/// WEBアプリで装置マニュアルデータ使用可能判定(編集者=ログイン者かどうか)
		/// </summary>
		public bool CanUseOperationManualForWebApp(string loginId)
		{
			// Compares the machine's edit user with the login id, ignoring case.
			return MachineInfo.EditUser.EqualsIgnoreCase(loginId);
		}

		/// <summary>
		/// MC実施工程モデルで経過時刻から次の停止時間を求める
		/// </summary>
		public TimeSpan TimeToNextStop { get; }
		public bool HasNextStop { get; set; } = false;

		/// <summary>
		/// MC実施工程モデルで経過時刻から現在の行を求めて次の停止時間を求める
		/// </summary>
		public TimeSpan NextStoppingTime { get; }

		/// <summary>
		/// 次の工程が込み込みした次の停止時間
		/// </summary>
		public TimeSpan NextProcessingTime { get; }

		/// <summary>
		/// 現在停止中でその後次に動作する時間(停止と停止の間の時間)
		/// 停止で動作していない時は、次の動作している行までの時間
		/// 動作中はZero
		/// </summary>
		public TimeSpan CurrentStoppingTime { get; }

		/// <summary>
		/// 停止中の時は、その停止時間
		/// 動作中の時は、現在の行から次の停止までの時間
		/// </summary>
		public TimeSpan CurrentOrNextStoppingTime { get; }

		/// <summary>
		/// ラベル用の色
		/// </summary>
		public Color McStateColor { get; }

		/// <summary>
		/// 装置状態に応じた表示用文字列
		/// </summary>
		public string ProcessInfo { get; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mcImage"></param>
		/// <param name="machineInfo"></param>
		/// <param name="mcStateDetail"></param>
		/// <param name="mcProcessModel"></param>
		/// <param name="manualInfo"></param>
		public McState(Bitmap mcImage, MachineInfo machineInfo, McStateDetail mcStateDetail,
			McProcessModel mcProcessModel, OperationManualInfo manualInfo)
		{
			McImage = mcImage;
			MachineInfo = machineInfo;
			McStateDetail = mcStateDetail;
			McProcessModel = mcProcessModel;
			// A null manual becomes an empty one, so ManualInfo is never null; the three-argument
			// CreateMcStates relies on this.
			ManualInfo = manualInfo ?? new OperationManualInfo();

			#region DETOperation & Update Time

			// CurrentModelInfo is looked up only when the machine is powered on and not stopped,
			// which is the same test IsRunning uses. Otherwise it stays null and is passed as null
			// to every model call below.
			if (mcStateDetail.GetForecastOperationType().IsMachinePowerOn()
			    && !mcStateDetail.GetForecastOperationType().IsStop())
			{
				CurrentModelInfo = mcProcessModel?.SelectCurrentModelInfo(mcStateDetail,
					machineInfo.MajorType.IsMc());
			}
			
			#endregion


			// 上記が動作中が前提なので停止中（動作中以外は、以下は全て全停止時Zero）
			if (mcProcessModel != null)
			{
				// 予兆モデルはmcStateDetailの状態が動作中のみ使用され全停止時はZero
				var (timeToNextStop, hasNextStop) = mcProcessModel.GetTimeToNextStop(CurrentModelInfo, mcStateDetail.ElapsedMinutesFromToolChange.Minute());
				// Without a model, TimeToNextStop keeps its default of TimeSpan.Zero and
				// HasNextStop stays false.
				TimeToNextStop = timeToNextStop;
				HasNextStop = hasNextStop;
				HasNextStop = mcProcessModel.GetHasNextStop(CurrentModelInfo);
			}
			// MCProcessModelにみるように全停止・動作中以外はゼロをデフォルトにしたのでnullの可能性のあるものはデフォルト(ゼロ)をセット
			
			NextStoppingTime = mcProcessModel?.GetNextStoppingTime(CurrentModelInfo) ?? TimeSpan.Zero;
			// With no model, each derived time falls back to TimeSpan.Zero, HasNextProcess to
			// false and NextOrCurrentStopModel to null.
			NextProcessingTime = mcProcessModel?.GetNextProcessingTime(CurrentModelInfo) ?? TimeSpan.Zero;
			HasNextProcess = mcProcessModel?.GetHasNextProcess(CurrentModelInfo) ?? false;
			// Only the first element of the returned tuple is kept.
			CurrentStoppingTime = mcProcessModel?.GetCurrentStoppingTime(CurrentModelInfo).Item1 ?? TimeSpan.Zero;
			CurrentOrNextStoppingTime = mcProcessModel?.GetCurrentOrNextStoppingTime(CurrentModelInfo) ?? TimeSpan.Zero;
			// SetPauseCommentInfo reads this value at the end of the constructor.
			NextOrCurrentStopModel = mcProcessModel?.GetNextOrCurrentStopModel(CurrentModelInfo);

			// 現在の状態に応じてラベルの文字色を決める
			McStateColor = GetMcStateColor(mcStateDetail.GetForecastOperationType());
			
			// ラベルの装置状態は「品名/工程名/動作プログラム/Ｔ/Ｗ」
			var ss = new List<string>();
			// The label is built from parts. Part number and process name are added only when
			// non-blank, the main program number always, and the tool number when non-blank. Each
			// uses resource strings 1 to 4, and the parts are joined by " , ". Example: part P1,
			// blank process, program O100 and tool T5 give three parts.
			if (!mcStateDetail.PartsNum.IsNullOrWhiteSpace())
			{
				ss.Add(ResStr(1).FormatStr(mcStateDetail.PartsNum));
			}
			if (!mcStateDetail.ProcessName.IsNullOrWhiteSpace())
			{
				ss.Add(ResStr(2).FormatStr(mcStateDetail.ProcessName));
			}
			ss.Add(ResStr(3).FormatStr(mcStateDetail.MainProgramNo));
			if (!mcStateDetail.ToolNo.IsNullOrWhiteSpace())
			{
				ss.Add(ResStr(4).FormatStr(mcStateDetail.ToolNo));
			}

			ProcessInfo = ss.JoinStr(" , ");

			SetPauseCommentInfo();
		}

		/// <summary>
		/// Resets station, style and task to -1, then fills them only when FindInfoFromComment can
		/// parse the stop row's PauseFactor. PauseComment is empty when there is no stop row or its
		/// PauseFactor is null.
		/// </summary>
		private void SetPauseCommentInfo()
		{
			// データが存在しない場合には、表示自体なしと判別可能なためここではセットしない
			PauseComment = NextOrCurrentStopModel?.PauseFactor ?? ""; 
			StationNo = -1;
			StyleNo = -1;
			TaskNo = -1;
			if(NextOrCurrentStopModel == null)
				return;
			var (parsable, station, style, task) =
				TransferRobotFuncs.FindInfoFromComment(NextOrCurrentStopModel.PauseFactor);
			if (parsable)
			{
				StationNo = station;
				StyleNo = style;
				TaskNo = task;
			}
		}

		/// <summary>
		/// 装置状態に応じた色コードをかえす
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private Color GetMcStateColor(OperationType type)
		{
			// Order matters here. Power off wins over everything else, and NonOperationMonitoring
			// is tested before IsStop, so it is shown pink whatever IsStop would say for it.
			if (!type.IsMachinePowerOn())
			{
				// 電源OFF
				return Color.FromArgb(128, 128, 128);
			}
			if (type == OperationType.NonOperationMonitoring)
			{
				// 非運転監視中
				return Color.Pink;
			}
			if (type.IsStop())
			{
				// 異常停止、計画停止、非計画停止、装置停止
				return Color.FromArgb(231, 78, 62);
			}
			// 開局中、動作中
			return Color.FromArgb(27, 188, 155);
		}

		/// <summary>
		/// MC状態情報の状態で動作中かどうか判別
		/// </summary>
		/// <returns></returns>
		public bool IsRunning()
		{
			// Same condition as the one that gates CurrentModelInfo in the constructor, but read
			// again from McStateDetail on each call.
			var type = McStateDetail.GetForecastOperationType();
			if (!type.IsMachinePowerOn())
			{
				return false;
			}
			if (type.IsStop())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 表示文字列作成
		/// totalMinutesがnullの場合は「 - 」
		/// </summary>
		/// <param name="totalMinutes"></param>
		/// <param name="decimals"></param>
		/// <returns></returns>
		public static string FormatMinutesStr(double? totalMinutes, int decimals = 0)
		{
			if (totalMinutes == null)
			{
				return " - ";
			}
			// Values below 1 are raised to 1 before rounding, then written in invariant culture
			// and padded to a width of 3. Example: 0.4 becomes "  1"; longer strings are not cut.
			return Math.Max(totalMinutes.Value, 1d).Round(decimals).ToString(CultureInfo.InvariantCulture).PadLeft(3, ' ');
		}

		/// <summary>
		/// 予兆データ群作成
		/// </summary>
		/// <returns></returns>
		public static List<McState> CalcForecastInfos(List<McState> mcStates)
		{
			// Sorts into a new list and leaves mcStates unchanged. Boolean keys sort descending,
			// so true comes first: rows with a current model, then powered on, then not stopped,
			// then paused. Paused rows are ordered by CurrentOrNextStoppingTime. The rest all get
			// double.MaxValue for that key, so they fall through to TimeToNextStop and then the
			// machine name.
			var ss = mcStates
				// 予兆あるものを上に持ってくる
				.OrderByDescending(x => x.CurrentModelInfo != null)
				// 電源がON
				.ThenByDescending(x => x.McStateDetail.GetForecastOperationType().IsMachinePowerOn())
				// 停止していない
				.ThenByDescending(x => !x.McStateDetail.GetForecastOperationType().IsStop())
				// かつ一時停止中の時
				.ThenByDescending(x => x.McStateDetail.GetForecastOperationType().IsPause())
				// 一時停止中が多いので判別して停止までの時間は、停止中の時は停止時間でソート
				.ThenBy(x => x.McStateDetail.GetForecastOperationType().IsPause() ? x.CurrentOrNextStoppingTime.TotalMinutes : double.MaxValue)
				// 予兆停止までの時間を短い順
				.ThenBy(x => x.TimeToNextStop.TotalMinutes)
				// 装置名でソート
				.ThenBy(x => x.MachineInfo.Name)
				.ToList();
			return ss;
		}
		
		#region 個別取得用
		/// <summary>
		/// MC状態情報群一覧取得のWS応答情報から
		/// ・装置画像
		/// ・装置状態情報
		/// ・MC実施工程のモデル群
		/// ・装置指示書
		/// をまとめて対応するリストにしてそれをまとめてリスト化
		/// </summary>
		/// <param name="detailList"></param>
		/// <param name="mcInfoDic"></param>
		/// <param name="modelCollection"></param>
		/// <param name="mcImgDic"></param>
		/// <param name="manualInfos"></param>
		/// <returns></returns>
		public static List<McState> CreateMcStates(
			List<McStateDetail> detailList,
			Dictionary<string,MachineInfo> mcInfoDic,
			McProcessModelCollection modelCollection,
			Dictionary<string,Bitmap> mcImgDic,
			List<OperationManualInfo> manualInfos)
		{
			var ss = detailList.ToList(detail =>
			{
				// The Dictionary indexer throws KeyNotFoundException when a detail's McId is
				// missing from mcInfoDic.
				var mcInfo = mcInfoDic[detail.McId];
				var img = mcImgDic.ValueOrDefault(detail.McId);
				// Uses the overload that also matches the main program number.
				var model = modelCollection.GetModel(
					detail.McId, 
					detail.PartsNum, 
					detail.ProcessName,
					detail.MainProgramNo);
				// If there is no model, or no manual matches its process info, an empty
				// OperationManualInfo is used instead of null.
				var manual = model == null ? new OperationManualInfo() 
					: manualInfos.FirstOrDefault(x => model.EqualsProcessInfo(x), new OperationManualInfo());
				var mcState = new McState(img, mcInfo, detail, model, manual);
				return mcState;
			});
			return ss;
		}
		
		/// <summary>
		/// MCStateDetailDic取り込み
		/// MC状態情報群一覧取得のWS応答情報から
		/// ・装置画像
		/// ・装置状態情報
		/// ・MC実施工程のモデル群
		/// をまとめて対応するリストにしてそれをまとめてリスト化
		/// </summary>
		/// <param name="detailList"></param>
		/// <param name="mcInfoDic"></param>
		/// <param name="modelCollection"></param>
		/// <returns></returns>
		public static List<McState> CreateMcStates(
			List<McStateDetail> detailList,
			Dictionary<string,MachineInfo> mcInfoDic,
			McProcessModelCollection modelCollection)
		{
			var ss = detailList.ToList(detail =>
			{
				var mcInfo = mcInfoDic[detail.McId];
				var model = modelCollection.GetModel(
					detail.McId, 
					detail.PartsNum, 
					detail.ProcessName,
					detail.MainProgramNo);
				// Passes no image and a null manual; the constructor turns the null manual into an
				// empty one.
				return new McState(null, mcInfo, detail, model, null);
			});
			return ss;
		}
		#endregion

		#region デバック用
		public void DebugLog()
		{
			// Times are written as minutes with two decimals.
			var kv1 = new KeyValueList<string, string>
			{
				{"TimeToNextStop", TimeToNextStop.TotalMinutes.ToString("0.00")},
				{"NextStoppingTime", NextStoppingTime.TotalMinutes.ToString("0.00")},
				{"HasNextStop",HasNextStop.ToString()},
				{"NextProcessingTime", NextProcessingTime.TotalMinutes.ToString("0.00")},
				{"HasNextProcess",HasNextProcess.ToString()},
				{"CurrentStoppingTime", CurrentStoppingTime.TotalMinutes.ToString("0.00")},
				{"CurrentOrNextStoppingTime", CurrentOrNextStoppingTime.TotalMinutes.ToString("0.00")}
			};
			var kv2 = new KeyValueList<string, string>();
			if (CurrentModelInfo != null)
			{
				kv2.AddRange(CurrentModelInfo.GetDumpKeyValueList());
			}
			var kv3 = new KeyValueList<string, string>();
			if (McProcessModel != null)
			{
				kv3.Add("ProcessGuid", McProcessModel.ProcessGuid);
				kv3.Add("PartsNum", McProcessModel.PartsNum);
				kv3.Add("ProcessName", McProcessModel.ProcessName);
				kv3.Add("MainPrgNo", McProcessModel.MainPrgNo);
				kv3.Add("ProcessStartDate", McProcessModel.ProcessStartDate.ToYYYYMMDD_HHMM(false));
				kv3.Add("McProcessModelItems", ">");
				// Each model row is written as its ExecOrder mapped to M for pause data or P
				// otherwise, then the target time with one decimal and the main row number.
				kv3.AddRange(McProcessModel.Items.ToList(x => new KeyValuePair<string, string>(
						x.ExecOrder.ToString(),
						$"{(x.IsPauseData ? 'M' : 'P')}{x.GetTargetTime():F1} MainRow:{x.MainRowNo}")));
			}

			var kv4 = new KeyValueList<string, string>
			{
				{"Name", MachineInfo.Name},
				{"PartsNum", McStateDetail.PartsNum},
				{"ProcessName", McStateDetail.ProcessName},
				{"MainProgramNo", McStateDetail.MainProgramNo},
				{"ToolNo", McStateDetail.ToolNo},
				{"CurrentOperation", McStateDetail.OperationType().ToString()},
				{"OperationType", McStateDetail.DetOperationType().ToString()},
				{"MainProgramBlockNo", McStateDetail.MainProgramBlockNo.ToString()}
			};
			// Writes up to four log lines; the CurrentModelInfo and McProcessModel lines appear
			// only when those exist.
			App.AddLog($"{nameof(McStateDetail)}:," + kv4.ToList(x => x.Key + "=" + x.Value).JoinStr(","), false);
			App.AddLog($"{nameof(McState)}:," + kv1.ToList(x => x.Key + "=" + x.Value).JoinStr(","), false);
			if (kv2.Any())
			{
				App.AddLog($"{nameof(CurrentModelInfo)}:," + kv2.ToList(x => x.Key + "=" + x.Value).JoinStr(","), false);
			}
			if (kv3.Any())
			{
				App.AddLog($"{nameof(McProcessModel)}:," + kv3.ToList(x => x.Key + "=" + x.Value).JoinStr(","), false);
			}
		}
		#endregion

		#region リソース文字列
		/// <summary>
		/// リソース文字列を取得
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		private static string ResStr(int no) => App.ResStr.Get(nameof(McState), no);
		#endregion
	}
}
