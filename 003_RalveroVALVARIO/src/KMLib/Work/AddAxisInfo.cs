namespace Ralvero.VALVARIO.KMLib.Work {
	using Ralvero.Common.Data;
	using GalleVio;

	/// <summary>
	/// 追加軸の情報。
	/// </summary>
	public class AddAxisInfo {

		/// <summary>
		/// トレンドグラフに対応するか否か。
		/// </summary>
		public bool TrendGraphSupport { get; set; }

		public bool IsAxisPt { get; set; }

		/// <summary>
		/// キー。
		/// </summary>
		public string Key { get; set; } = "";

		/// <summary>
		/// 言語ごとの名称。
		/// </summary>
		public LanguageSet<string> Names { get; set; } = new LanguageSet<string>("");

		/// <summary>
		/// 言語ごとの単位。
		/// </summary>
		public LanguageSet<string> Units { get; set; } = new LanguageSet<string>("");

		public string OnlyAxisName { get; set; } = "";

		public AddAxisInfo() {
		}

		/// <summary>
		/// 指定したキーと既定の名称・単位で初期化する。
		/// </summary>
		/// <param name="key">キー</param>
		public AddAxisInfo(string key) {
			this.Key = key;
			// Names are the resource prefix for each language followed by the key.
			this.Names = this.DefaultNames;
			this.Units = this.DefaultUnits;
			this.TrendGraphSupport = true;
		}

		/// <summary>
		/// 現在の言語の名称。
		/// </summary>
		public string Name {
			get { return this.Names.Current; }
		}

		/// <summary>
		/// 現在の言語の単位。
		/// </summary>
		public string Unit {
			get { return this.Units.Current; }
		}

		/// <summary>
		/// 名称と括弧付きの単位。
		/// </summary>
		public string NameAndUnit {
			// The bracketed unit is appended only when the current unit is not empty.
			get { return this.Name + (StringMixIn.IsNullOrEmpty(this.Unit) ? "" : this.Unit.AddBracket("[")); }
		}

		/// <summary>
		/// 既定の名称。
		/// </summary>
		public LanguageSet<string> DefaultNames {
			// A new set is built on every get, so editing it does not change Names.
			get { return new LanguageSet<string>(ResStr(1, "JP") + this.Key, ResStr(1, "EN") + this.Key); }
		}

		private static string ResStr(int no, string language) {
			return PipeApp.ResStr.Get("AddAxisInfo", no, language);
		}

		/// <summary>
		/// 既定の単位。
		/// </summary>
		public LanguageSet<string> DefaultUnits {
			get { return new LanguageSet<string>("%"); }
		}
	}
}
