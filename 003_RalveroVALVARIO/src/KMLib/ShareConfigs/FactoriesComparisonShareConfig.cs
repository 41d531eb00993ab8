/*
 * Holds eight aggregation options: aggregate type, group type, graph group type, a start and end
 * date, target IDs, a power-on-only flag and a sort order. They belong to a plugin-targeted config
 * identified by GUID. CopyFrom and ToSearchCondition move the same eight values between this
 * object and a SearchCondition. Flow registers them for INI reading and writing after the base
 * fields. The file name header is resource string 1, looked up under this class name.
 */
using Ralvero.Common.Data;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.FactoryComparison;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    /// <summary>
    /// このアプリのローカルに保存する設定情報
    /// </summary>
	public class FactoriesComparisonShareConfig : DataShareConfigBase
	{
		/// <summary>
		/// Assigned to PluginGuid by the constructor.
		/// </summary>
		public const string GUID = "3c6e8551-2500-4116-ae9a-1f1c9261a20b";

		public override string FileNameHeader => ResStr(1);

		/// <summary>アグリゲートタイプ</summary>
		public AggregateType AggregateType { get; set; }

		/// <summary>グループ集計タイプ</summary>
		public GroupType GroupType { get; set; }

		/// <summary>
		/// グラフ表示グループタイプ
		/// </summary>
		public GroupType GraphGroupType { get; set; }

		/// <summary>集計期間 開始日</summary>
		public DateTime SpanStart { get; set; }

		/// <summary>集計期間 終了日</summary>
		public DateTime SpanEnd { get; set; }

		/// <summary>集計対象ID</summary>
		public List<string> TargetIds { get; set; } = new List<string>();

		/// <summary>電源OFFを除くか</summary>
		public bool PowerOnOnly { get; set; }

		/// <summary>並び順</summary>
		public SortType SortType { get; set; }

        /// <summary>
        /// Each new instance starts as plugin-targeted and carries this class's GUID.
        /// </summary>
        public FactoriesComparisonShareConfig()
        {
			TargetType = TargetFormType.Plugin;
			PluginGuid = GUID;
		}

		/// <summary>
		/// 絞り込み条件をShareConfigに変換
		/// </summary>
		public void CopyFrom(SearchCondition searchCondition)
		{
			AggregateType = searchCondition.AggregateType;
			GroupType = searchCondition.GroupType;
			GraphGroupType = searchCondition.GraphGroupType;
			SpanStart = searchCondition.SpanStart;
			SpanEnd = searchCondition.SpanEnd;
			// ToList gives this config its own list, so later changes to the search condition's
			// list do not reach it. A null TargetIds in the source throws here.
			TargetIds = searchCondition.TargetIds.ToList();
			PowerOnOnly = searchCondition.PowerOnOnly;
			SortType = searchCondition.SortType;
		}

		/// <summary>
		/// 絞り込み条件に変換
		/// </summary>
		public SearchCondition ToSearchCondition()
		{
			return new SearchCondition()
			{
				AggregateType = AggregateType,
				GroupType = GroupType,
				GraphGroupType = GraphGroupType,
				SpanStart = SpanStart,
				SpanEnd = SpanEnd,
				TargetIds = TargetIds.ToList(),
				PowerOnOnly = PowerOnOnly,
				SortType = SortType
			};
		}

		/// <summary>
		/// Rebuilt on each access. The date fields pass true as an extra argument, as BeginDate
		/// does in the cut-result config.
		/// </summary>
		IniFlow<FactoriesComparisonShareConfig> Flow
		{
			get
			{
				var ret = new IniFlow<FactoriesComparisonShareConfig>(this);
				ret.Add(x => x.AggregateType);
				ret.Add(x => x.GroupType);
				ret.Add(x => x.GraphGroupType);
				ret.Add(x => x.SpanStart, true);
				ret.Add(x => x.SpanEnd, true);
				ret.Add(x => x.TargetIds);
				ret.Add(x => x.PowerOnOnly);
				ret.Add(x => x.SortType);
				return ret;
			}
		}

		protected override bool ReadInner(IniBase ini)
		{
			if (!base.ReadInner(ini)) return false;

			return Flow.Read(ini);
		}

		protected override bool WriteInner(IniBase ini, bool all)
		{
			if (!base.WriteInner(ini, all)) return false;

			return Flow.Write(ini, all);
		}

		/// <summary>
		/// Returns resource text number `no` from the group keyed by this class name.
		/// FileNameHeader asks for number 1.
		/// </summary>
		private static string ResStr(int no)
		{
			return App.ResStr.Get(nameof(FactoriesComparisonShareConfig), no);
		}
	}
}
