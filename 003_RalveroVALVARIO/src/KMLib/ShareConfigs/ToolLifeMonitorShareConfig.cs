/*
 * Stores a comma-joined ID string, a sort item and a sort order for a plugin-targeted config
 * identified by GUID. Flow registers the joined string and both sort values after the base fields.
 * The file name header is resource string 1 for this class.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.ToolLifeMonitor;
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    /// <summary>
    /// このアプリのローカルに保存する設定情報
    /// </summary>
	public class ToolLifeMonitorShareConfig : DataShareConfigBase
	{
		public const string GUID = "11d080c2-f072-4d21-9808-06650aee7e53";

		public override string FileNameHeader => ResStr(1);

		/// <summary>
		/// This joined string is the value saved by Flow; McIds is only a list view over it.
		/// </summary>
		private string _McIds = "";

		/// <summary>
		/// マシンIDのリスト
		/// </summary>
		public System.Collections.Generic.List<string> McIds
		{
			get
			{
				// Splits on commas, skipping empty pieces. A new list comes back each time, so
				// edits to it are not kept.
				return _McIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
			}
			set
			{
				// A null list is stored as an empty string.
				_McIds = value?.JoinStr(",") ?? "";
			}
		}

		/// <summary>
		/// ソート対象項目
		/// </summary>
		public ToolSortItem ToolSortItem { get; set; }

		/// <summary>
		/// 昇降順
		/// </summary>
		public ToolSortOrderItem ToolSortOrderItem { get; set; }

		public ToolLifeMonitorShareConfig()
		{
			TargetType = TargetFormType.Plugin;
			PluginGuid = GUID;
		}

		IniFlow<ToolLifeMonitorShareConfig> Flow
		{
			get
			{
				var ret = new IniFlow<ToolLifeMonitorShareConfig>(this);
				ret.Add(x => x._McIds, "");
				ret.Add(x => x.ToolSortItem);
				ret.Add(x => x.ToolSortOrderItem);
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

		private static string ResStr(int no)
		{
			return App.ResStr.Get(nameof(ToolLifeMonitorShareConfig), no);
		}
	}
}
