using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

namespace Ralvero.VALVARIO.KMLib.Aggregates
{
	/// <summary>
	/// 稼働・生産性の計算/表示に必要なデータまとめクラス
	/// </summary>
	public class AggCalcBaseData
	{
		/// <summary>
		/// 工程終了情報
		/// </summary>
		public List<ProcessEnd> EndData { get; set; }

		/// <summary>
		/// 稼働情報
		/// </summary>
		public List<Operation.Operation> Operations { get; set; }

		/// <summary>
		/// アラーム情報
		/// </summary>
		public List<McAlarm> Alarms { get; set; }

		/// <summary>
		/// 操作時間
		/// </summary>
		public double OperationTime { get; set; }

		/// <summary>
		/// 汎用情報
		/// </summary>
		public IGeneralData GeneralData { get; set; }

		/// <summary>
		/// 溶接係数
		/// </summary>
		public WeldingCoefficient WeldCoefficient { get; set; }

		/// <summary>
		/// 通販作業推定情報
		/// </summary>
		public List<WorkerLinkTimeInfo> StopLinkTimeInfos { get; set; } = new List<WorkerLinkTimeInfo>();

		/// <summary>
		/// 停止作業推定情報
		/// </summary>
		public List<WorkerLinkTimeInfo> PauseLinkTimeInfos { get; set; } = new List<WorkerLinkTimeInfo>();

		/// <summary>
		/// 作業推定情報
		/// </summary>
		public List<LinkageInfo> LinkageInfo { get; set; } = new List<LinkageInfo>();

		/// <summary>
		/// 工程毎の電力量
		/// </summary>
		public List<ProcessPotentialInfo>? PotentialData { get; set; }

		/// <summary>
		/// 工程毎の電力量のみ取得する
		/// </summary>
		public bool PotentialInfoOnly { get; set; }

		/// <summary>
		/// 機械大分類
		/// </summary>
		public MachineMajorType MajorType { get; set; }

		/// <summary>
		/// 正しくデータを取得できる範囲
		/// 差を補正するために利用
		/// </summary>
		public double DataGetRate { get; set; } = -1;
	}
}
