/*
 * Holds the plugin's settings as two child sections, AppValues and Search, and reads and writes
 * them as INI through one IniFlow that has each child registered under its section name. After
 * registration the constructor calls Clear(). Validation runs each child's own Validate in turn.
 */
using System.ComponentModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.ProductionPlans;

namespace Ralvero.VALVARIO.ProductionPlanPlugin
{
	[TypeConverter(typeof(CommentPropertyConverter))]
	internal class Config : ConfigBase
	{
		IniFlow<Config> Flow { get; }
		public AppValuesConfig AppValues { get; }
		public ProductionPlanSearchConfig Search { get; }

		public Config()
		{
			AppValues = new AppValuesConfig();
			Search = new ProductionPlanSearchConfig();

			Flow = new IniFlow<Config>(this);
			// AppValues and Search must already be built here, because ConfigAndKeys reads them
			// and would otherwise register null children.
			foreach (var (key, value) in ConfigAndKeys)
			{
				var section = key;
				var config = value;
				Flow.AddChildConfig(config, section);
			}

			Clear();
		}

		protected override string DefaultFilePath => "";
		protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
		protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
		public override void Validate() { foreach (var config in ConfigAndKeys.Values()) { config.Validate(); } }

		/// <summary>
		/// Builds a new list on every access, so this is the one place that pairs each section name
		/// with its child object for both registration and validation.
		/// </summary>
		KeyValueList<string, ConfigBase> ConfigAndKeys
		{
			get
			{
				var list = new KeyValueList<string, ConfigBase>();
				list.Add("AppValues", AppValues);
				list.Add("Search", Search);
				return list;
			}
		}
	}
}
