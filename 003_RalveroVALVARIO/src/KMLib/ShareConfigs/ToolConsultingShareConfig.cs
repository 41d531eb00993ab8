/*
 * Saves one Id string after the base fields, falling back to the text of Guid.Empty. The target
 * type and plugin GUID come from overridden default properties rather than a constructor. The file
 * name header is the fixed text "ToolConsulting".
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
	/// <summary>
	/// このアプリのローカルに保存する設定情報
	/// </summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class ToolConsultingShareConfig : DataShareConfigBase
	{
		public const string GUID = "BF391564-EF80-431A-B1C4-F336E0D17268";
		public string Id { get; set; }

		/// <summary>
		/// These are supplied as overrides rather than assigned in a constructor as the other
		/// plugin configs do.
		/// </summary>
		protected override TargetFormType DefaultTargetType => TargetFormType.Plugin;
		protected override string DefaultPluginGuid => GUID;
		public override string FileNameHeader => "ToolConsulting";

		IniFlow<ToolConsultingShareConfig> Flow
		{
			get
			{
				var ret = new IniFlow<ToolConsultingShareConfig>(this);
				ret.Add(x => x.Id, Guid.Empty.ToString());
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
	}
}
