/*
 * Holds the cycle-time analysis settings and reads and writes them as INI values through one
 * IniFlow. The constructor registers the child configs, a custom read/write pair for the set of
 * shown grid columns, and the SearchComp flag, then calls Clear. ReadInner and WriteInner delegate
 * to that flow, and Validate checks only AppValues.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis
{
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class CycleTimeAnalysisConfig : ConfigBase
	{
		#region フォーマットフロー

		IniFlow<CycleTimeAnalysisConfig> Flow { get; }

		#endregion

		#region Properties

		/// <summary>
		/// An empty string means this class names no default file of its own.
		/// </summary>
		protected override string DefaultFilePath => "";

		/// <summary>
		/// アプリ動作（COM・サーバは除外）
		/// </summary>
		public AppValuesConfig AppValues { get; } = new AppValuesConfig();

		/// <summary>
		/// 検索条件
		/// </summary>
		public CycleTimeAnalysisSearchCondition SearchCondition { get; } = new CycleTimeAnalysisSearchCondition();

		/// <summary>
		/// 一覧表示項目情報
		/// </summary>
		public System.Collections.Generic.HashSet<string> ClmDisplayInfo { get; set; } = new System.Collections.Generic.HashSet<string>();
		#endregion

		#region 設定項目
		/// <summary>
		/// 管理画面サイクルタイム比較タブ表示フラグ
		/// </summary>
		public bool SearchComp { get; set; }
		#endregion

		#region Constructors

		/// <summary>
		/// Flow must be created before anything is added to it. Clear runs last, after every item
		/// is registered.
		/// </summary>
		public CycleTimeAnalysisConfig()
		{
			#region フォーマットフロー
			Flow = new IniFlow<CycleTimeAnalysisConfig>(this);

			Flow.AddChildConfig(AppValues, nameof(AppValues));
			Flow.AddChildConfig(SearchCondition, nameof(SearchCondition));

			Flow.AddRead(() => 
			{
				// By default, only columns with IsDetail false are shown. For example, Country is
				// included while PathNo, PartsName and the evaluation scores are left out.
				var defaultValue = string.Join(",", CycleTimeAnalysisColumns.GetInfos().Where(d => !d.IsDetail).Select(d => d.DisplayProperty));
				var prop = Flow.Ini.GetValue<string>("ClmDisplayInfo", defaultValue);
				// RemoveEmptyEntries skips empty names, and the HashSet merges duplicates, so
				// "Country,,Company,Country" becomes {Country, Company}.
				ClmDisplayInfo = new System.Collections.Generic.HashSet<string>(prop.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
			});

			// HashSet enumeration order is not defined, so the saved order of names may differ
			// from the order that was read.
			Flow.AddWrite(() => { Flow.Ini.SetValue<string>("ClmDisplayInfo", ClmDisplayInfo.JoinStr(",")); });

			Flow.Add<bool>(x => x.SearchComp, false);

			#endregion

			Clear();
		}
		#endregion

		#region Methods
		/// <summary>
		/// ファイル文字列を読み込みます。
		/// </summary>
		/// <param name="ini">ファイル文字列</param>
		/// <returns>成功時:true,失敗時:false</returns>
		protected override bool ReadInner(IniBase ini)
		{
			return Flow.Read(ini);
		}

		/// <summary>
		///ファイルの文字列を検査し、規制するアプリケーション範囲内に収める。
		///読み込み直後などに使う。
		/// </summary>
		public override void Validate()
		{
			AppValues.Validate();
		}

		/// <summary>
		/// ファイル文字列を生成します。
		/// </summary>
		/// <param name="ini">IniBaseクラスで派生したクラス</param>
		/// <param name="all">すべての項目を書き込むか</param>
		/// <returns>成功時:true,失敗時:false</returns>
		protected override bool WriteInner(IniBase ini, bool all)
		{
			return Flow.Write(ini, all);
		}

		#endregion
	}
}
