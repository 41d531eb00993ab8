/*
 * Catalogs material grades so they can be looked up by category or by grade and shown as a display
 * name or a symbol. A static constructor fills the shared Infos list with MaterialInfo records,
 * each pairing a Kind, a Value and a symbol. The GetSymbolName overloads search that list, so they
 * see whatever list Infos holds at the time of the call. The Name overloads do not use the list:
 * Name(Kind) fetches localized text through ResStr, and Name(Value) mostly returns fixed strings.
 * A Material instance carries one Value, and its ToString, Equals and GetHashCode all work from
 * that single field.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib
{
	/// <summary>
	/// 材質
	/// </summary>
	public class Material
	{
		/// <summary>
		/// 材質情報
		/// </summary>
		public static List<MaterialInfo> Infos { get; set; }

		/// <summary>
		/// 種類
		/// </summary>
		public enum Kind
		{
			/// <summary>コバルト基合金</summary>
			CobaltBaseAlloy,

			/// <summary>インコネル</summary>
			Inconel,

			/// <summary>アルミ合金鋳物</summary>
			AluminumAlloyCasting,

			/// <summary>アルミダイカスト</summary>
			AluminumDiecast,

			/// <summary>シリンダ用鋼管</summary>
			SteelPipeForCylinder,

			/// <summary>鋳鉄</summary>
			CastIron,

			/// <summary>非調質鋼鍛造</summary>
			ForgingUntemperedSteel,

			/// <summary>炭素鋼鋼材</summary>
			CarbonSteel,

			/// <summary>非調質鋼</summary>
			UntemperedSteel,

			/// <summary>鋳鋼</summary>
			CastSteel,

			/// <summary>クロムモリブデン鋼</summary>
			ChromiumMolybdenumSteel,

			/// <summary>低合金鋳鋼</summary>
			LowAlloyCastSteel,

			/// <summary>マンガン鋳鋼</summary>
			ManganeseCastSteel,

			/// <summary>クロム鋼</summary>
			ChromiumSteel,

			/// <summary>高張力鋼</summary>
			HighTensileSteel,

			/// <summary>機械構造用マンガン鋼</summary>
			ManganeseSteel,

			/// <summary>機械構造用ボロン鋼</summary>
			BoronSteel,

			/// <summary>機械構造物用特殊鋼</summary>
			SpecialSteel,

			/// <summary>ニッケルクロムモリブデン鋼</summary>
			NickelChromiumMolybdenumSteel,

			/// <summary>一般構造用圧延鋼材</summary>
			OrdinarySteel,

			/// <summary>窒化鋼</summary>
			NitrideSteel,
		}

		/// <summary>
		/// Specific grades, each belonging to one Kind through its Infos record. Members take
		/// implicit integer values by position, so inserting a member shifts the number of every
		/// member after it. The first member is the enum's default value.
		/// </summary>
		public enum Value
		{
			/// <summary>
			/// Default of the enum, so a Material whose MaterilValue was never set reports this
			/// grade, and its ToString yields the localized text for resource 22.
			/// </summary>
			TribaloyT400,
			INCO713CK,
			AA354,
			AC4C_T6,
			ADC12,
			AST690EZ,
			AST735E,
			CST540E,
			CST620EZ,
			FC250,
			FC300,
			/// <summary>
			/// FC300F and FC300M keep their own display names in Name, but in Infos they share the
			/// symbol "FC300" with FC300.
			/// </summary>
			FC300F,
			FC300M,
			FCCR,
			FCCR_CB,
			FCCRCU,
			FCCrMoCuSn,
			FCCrMoNi,
			FCD450,
			/// <summary>
			/// Underscores in these identifiers stand for hyphens: Name returns "FCD450-10" for
			/// this member, while its symbol in Infos is plain "FCD450".
			/// </summary>
			FCD450_10,
			FCD500,
			FCD600,
			FCD600_3,
			FCD700,
			FCD700_2,
			FCV410,
			FCV410B,
			FCV410C,
			FCV410D,
			FCV420,
			FCV450,
			/// <summary>
			/// This grade and the other forged grades SVd25BS, VMC15 and VMC15Z all carry the
			/// symbol "SFMA740A" in Infos, while LMICB80M and SVdT30 carry "SFMA840A", so these
			/// symbols cannot be derived from the names.
			/// </summary>
			LMIC75F,
			SVd25BS,
			VMC15,
			VMC15Z,
			LMICB80M,
			SVdT30,
			KC1085,
			ES1050,
			S38MV,
			S38MS1V,
			S48M,
			VS43CS,
			VS48C,
			S43C,
			S45C,
			S48C,
			S50C,
			S53C,
			STKM16A,
			STKM17A,
			SBMA740,
			/// <summary>
			/// SBMA75 maps to the symbol "SBMA740" and SBMA90 maps to "SBMA880" in Infos, so two
			/// different display names can produce the same symbol.
			/// </summary>
			SBMA75,
			SBMA740Z,
			SBMA880,
			SBMA90,
			SBMA900Z,
			SC435H,
			SC450,
			SC450W,
			SC450WL,
			SC46WL,
			SC540W,
			SCMNMOH,
			SCSIMN1H,
			SCSIMN2H,
			SCM415H,
			SCM418H,
			/// <summary>
			/// The symbol for this grade in Infos is "SCM420HKN", not its own name, and SCM420H_K
			/// shares it.
			/// </summary>
			SCM420H,
			SCM420H_K,
			SCM425H,
			SCM435H,
			SCM435H_K,
			SCM440H,
			SCM445H,
			SCM5,
			SCM822,
			SCM822H,
			SCM822H1K,
			SCM822HM,
			SCM822HMK,
			SCM822HV,
			SCMN2B,
			/// <summary>
			/// Only grade filed under Kind.ManganeseCastSteel in Infos, so GetSymbolName for that
			/// kind returns the single symbol "SCMN34H".
			/// </summary>
			SCMn34H,
			SCMNCRBH,
			SCr420H,
			SCS1,
			SHT60,
			/// <summary>
			/// Name gives "AISI 15B41" with a space, while the symbol in Infos is "15B41" without
			/// the prefix.
			/// </summary>
			AISI_15B41,
			SAE1548,
			SMn443H,
			SMnC443H,
			SMnC443H_1,
			SMnB_3H,
			SMnCrMoB435H,
			SMnV38TL,
			SMnV45TL,
			SNCM216HKN,
			SNCM220H,
			SNCM220H_K,
			SNCM220HKN,
			SNCM220HL,
			SNCM220L,
			SNCM420H,
			SNCM420HK,
			SNCM420HKN,
			SS400,
			SUS304L,
			/// <summary>
			/// Despite the different letters in its name, this grade's symbol in Infos is
			/// "SVCM435HK", which it shares with four other nitride grades.
			/// </summary>
			SVCH435HK,
			SVCM435H,
			SVCM435HK,
			SVCM435H_K,
			SVCM435HKN,
			SVCM437HK,
		}

		/// <summary>
		/// Selected grade. This is the only state an instance holds and the only field read by
		/// ToString, Equals and GetHashCode.
		/// </summary>
		public Value MaterilValue { get; set; }

		/// <summary>
		/// 属性
		/// </summary>
		public class MaterialInfo
		{
			/// <summary>
			/// 種類
			/// </summary>
			public Kind Kind { get; set; }

			/// <summary>
			/// 値
			/// </summary>
			public Value Value { get; set; }

			/// <summary>
			/// 略号
			/// </summary>
			public string Symbol { get; set; }

			/// <summary>
			/// コンストラクター
			/// </summary>
			/// <param name="kind"></param>
			/// <param name="value"></param>
			/// <param name="symbol"></param>
			public MaterialInfo( Kind kind, Value value, string symbol )
			{
				// Arguments are stored as given; the same symbol string may be passed for several
				// Values, as the static table does.
				this.Kind = kind;
				this.Value = value;
				this.Symbol = symbol;
			}

		} // MaterialInfo

		/// <summary>
		/// 略号を取得
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetSymbolName( Value value )
		{
			// List.Find scans from the start and returns the first record whose Value matches, so
			// if Infos ever holds two records for one Value, the earlier one wins. Infos must not
			// be null here, because Find is called on it directly.
			var info = Material.Infos.Find( x => x.Value == value );

			// A grade with no record yields an empty string rather than null, for example an
			// integer cast to Value outside the declared members.
			if( info == null ) return string.Empty;

			// The symbol can differ from Name(value): for Value.SCM420H it is "SCM420HKN", and for
			// Value.FCCR it is "FCCR" while Name gives "FCCr".
			return info.Symbol;
		}

		/// <summary>
		/// 略号を取得
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		public static List<string> GetSymbolName( Kind kind )
		{
			// Symbols come back in Infos order with no de-duplication: for Kind.CastIron the list
			// holds "FC300" three times (FC300, FC300F, FC300M) and "FCV410" four times. A kind
			// with no records gives an empty list, not null.
			return Material.Infos.Where( x => x.Kind == kind ).Select( x => x.Symbol ).ToList();
		}

		public override string ToString()
		{
			// Uses the display name from Name(Value), not the symbol from Infos.
			return Name( MaterilValue );
		}

		public override bool Equals( object obj )
		{
			// The as cast yields null both for a null argument and for an object that is not a
			// Material, and either case compares unequal.
			var other = obj as Material;

			if( other == null ) return false;

			// Only the grade is compared, so two instances with the same MaterilValue are equal
			// whatever else differs.
			return MaterilValue == other.MaterilValue;
		}

		public override int GetHashCode()
		{
			// Hashes the same field that Equals compares, so equal instances get equal hash codes,
			// as Dictionary and HashSet keys require.
			return MaterilValue.GetHashCode();
		}

		/// <summary>
		/// Runs once, before the first use of any static member, so Infos is populated before
		/// GetSymbolName first reads it. A later assignment to Infos through its public setter
		/// replaces this table for all lookups.
		/// </summary>
		static Material()
		{
			// Records are grouped roughly by kind, but a comment block may mix kinds:
			// LowAlloyCastSteel records sit beside ManganeseCastSteel and ChromiumSteel ones.
			// Several grades share a symbol, such as the four FCV410 variants all mapping to
			// "FCV410".
			Infos = new List<MaterialInfo>
			{
				// コバルト基合金
				new MaterialInfo( Kind.CobaltBaseAlloy,	Value.TribaloyT400,		"T400" ),	// トライバロイT-400
				// インコネル
				new MaterialInfo( Kind.Inconel,			Value.INCO713CK,		"INCO713CK" ),// インコネル713C相当材
				// アルミ合金鋳物
				new MaterialInfo( Kind.AluminumAlloyCasting,Value.AA354,		"AA354" ),	// AA354
				new MaterialInfo( Kind.AluminumAlloyCasting,Value.AC4C_T6,		"AC4C-T6" ),	// AC4C-T6
				// アルミダイカスト
				new MaterialInfo( Kind.AluminumDiecast,		Value.ADC12,		"ADC12" ),	// ADC12
				// シリンダ用鋼管
				new MaterialInfo( Kind.SteelPipeForCylinder,Value.AST690EZ,		"AST690EZ" ),	// AST690EZ
				new MaterialInfo( Kind.SteelPipeForCylinder,Value.AST735E,		"AST735E" ),	// AST735E
				new MaterialInfo( Kind.SteelPipeForCylinder,Value.CST540E,		"CST540E" ),	// CST540E
				new MaterialInfo( Kind.SteelPipeForCylinder,Value.CST620EZ,		"CST620EZ" ),	// CST620EZ
				// 鋳鉄
				new MaterialInfo( Kind.CastIron,	Value.FC250,		"FC250" ),	// FC250
				new MaterialInfo( Kind.CastIron,	Value.FC300,		"FC300" ),	// FC300
				new MaterialInfo( Kind.CastIron,	Value.FC300F,		"FC300" ),	// FC300F
				new MaterialInfo( Kind.CastIron,	Value.FC300M,		"FC300" ),	// FC300M
				new MaterialInfo( Kind.CastIron,	Value.FCCR,			"FCCR" ),	// FCCR
				new MaterialInfo( Kind.CastIron,	Value.FCCR_CB,		"FCCR" ),	// FCCR-CB
				new MaterialInfo( Kind.CastIron,	Value.FCCRCU,		"FCCRCU" ),	// FCCRCU
				new MaterialInfo( Kind.CastIron,	Value.FCCrMoCuSn,	"FCCRMOCUSN" ),	// FCCrMoCuSn
				new MaterialInfo( Kind.CastIron,	Value.FCCrMoNi,		"FCCRMONI" ),	// FCCrMoNi
				new MaterialInfo( Kind.CastIron,	Value.FCD450,		"FCD450" ),	// FCD450
				new MaterialInfo( Kind.CastIron,	Value.FCD450_10,	"FCD450" ),	// FCD450-10
				new MaterialInfo( Kind.CastIron,	Value.FCD500,		"FCD500" ),	// FCD500
				new MaterialInfo( Kind.CastIron,	Value.FCD600,		"FCD600" ),	// FCD600
				new MaterialInfo( Kind.CastIron,	Value.FCD600_3,		"FCD600" ),	// FCD600-3
				new MaterialInfo( Kind.CastIron,	Value.FCD700,		"FCD700" ),	// FCD700
				new MaterialInfo( Kind.CastIron,	Value.FCD700_2,		"FCD700" ),	// FCD700-2
				new MaterialInfo( Kind.CastIron,	Value.FCV410,		"FCV410" ),	// FCV410
				new MaterialInfo( Kind.CastIron,	Value.FCV410B,		"FCV410" ),	// FCV410B
				new MaterialInfo( Kind.CastIron,	Value.FCV410C,		"FCV410" ),	// FCV410C
				new MaterialInfo( Kind.CastIron,	Value.FCV410D,		"FCV410" ),	// FCV410D
				new MaterialInfo( Kind.CastIron,	Value.FCV420,		"FCV420" ),	// FCV420
				new MaterialInfo( Kind.CastIron,	Value.FCV450,		"FCV450" ),	// FCV450
				// 非調質鋼鍛造
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.LMIC75F,	"SFMA740A" ),	// LMIC75F
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.SVd25BS,	"SFMA740A" ),	// SVd25BS
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.VMC15,	"SFMA740A" ),	// VMC15
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.VMC15Z,	"SFMA740A" ),	// VMC15Z
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.LMICB80M,	"SFMA840A" ),	// LMICB80M
				new MaterialInfo( Kind.ForgingUntemperedSteel,	Value.SVdT30,	"SFMA840A" ),	// SVdT30
				// 炭素鋼鋼材
				new MaterialInfo( Kind.CarbonSteel,	Value.KC1085,		"KC1085" ),	// KC1085
				new MaterialInfo( Kind.CarbonSteel,	Value.ES1050,		"ES1050" ),	// ES1050
				new MaterialInfo( Kind.CarbonSteel,	Value.S38MV,		"S38MV" ),	// S38MV
				new MaterialInfo( Kind.CarbonSteel,	Value.S38MS1V,		"S38MS1V" ),	// S38MS1V
				new MaterialInfo( Kind.CarbonSteel,	Value.S48M,			"S48M" ),	// S48M
				new MaterialInfo( Kind.CarbonSteel,	Value.VS43CS,		"VS43CS" ),	// VS43CS
				new MaterialInfo( Kind.CarbonSteel,	Value.VS48C,		"VS48C" ),	// VS48C
				new MaterialInfo( Kind.CarbonSteel,	Value.S43C,			"S43C" ),	// S43C
				new MaterialInfo( Kind.CarbonSteel,	Value.S45C,			"S45C" ),	// S45C
				new MaterialInfo( Kind.CarbonSteel,	Value.S48C,			"S48C" ),	// S48C
				new MaterialInfo( Kind.CarbonSteel,	Value.S50C,			"S50C" ),	// S50C
				new MaterialInfo( Kind.CarbonSteel,	Value.S53C,			"S53C" ),	// S53C
				new MaterialInfo( Kind.CarbonSteel,	Value.STKM16A,		"STKM16A" ),	// STKM16A
				new MaterialInfo( Kind.CarbonSteel,	Value.STKM17A,		"STKM17A" ),	// STKM17A
				// 非調質鋼
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA740,	"SBMA740" ),	// SBMA740
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA75,	"SBMA740" ),	// SBMA75
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA740Z,	"SBMA740Z" ),	// SBMA740Z
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA880,	"SBMA880" ),	// SBMA880
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA90,	"SBMA880" ),	// SBMA90
				new MaterialInfo( Kind.UntemperedSteel,	Value.SBMA900Z,	"SBMA900Z" ),	// SBMA900Z
				// 鋳鋼
				new MaterialInfo( Kind.CastSteel,	Value.SC435H,	"SC435H" ),	// SC435H
				new MaterialInfo( Kind.CastSteel,	Value.SC450,	"SC450" ),	// SC450
				new MaterialInfo( Kind.CastSteel,	Value.SC450W,	"SC450W" ),	// SC450W
				new MaterialInfo( Kind.CastSteel,	Value.SC450WL,	"SC450W" ),	// SC450WL
				new MaterialInfo( Kind.CastSteel,	Value.SC46WL,	"SC450W" ),	// SC46WL
				new MaterialInfo( Kind.CastSteel,	Value.SC540W,	"SC540W" ),	// SC540W
				new MaterialInfo( Kind.CastSteel,	Value.SCMNMOH,	"SCMNMOH" ),// SCMNMOH
				new MaterialInfo( Kind.CastSteel,	Value.SCSIMN1H,	"SCSIMN1H" ),// SCSIMN1H
				new MaterialInfo( Kind.CastSteel,	Value.SCSIMN2H,	"SCSIMN2H" ),// SCSIMN2H
				// クロムモリブデン鋼
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM415H,	"SCM415H" ),// SCM415H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM418H,	"SCM418H" ),// SCM418H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM420H,	"SCM420HKN" ),// SCM420H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM420H_K,"SCM420HKN" ),// SCM420H-K
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM425H,	"SCM425H" ),// SCM425H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM435H,	"SCM435HK" ),// SCM435H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM435H_K,"SCM435HK" ),// SCM435H-K
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM440H,	"SCM440H" ),// SCM440H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM445H,	"SCM445H" ),// SCM445H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM5,		"SCM445H" ),// SCM5
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822,	"SCM822H" ),// SCM822
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822H,	"SCM822H" ),// SCM822H
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822H1K,"SCM822H" ),// SCM822H1K
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822HM,	"SCM822HMK" ),// SCM822HM
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822HMK,"SCM822HMK" ),// SCM822HMK
				new MaterialInfo( Kind.ChromiumMolybdenumSteel,	Value.SCM822HV,	"SCM822HV" ),// SCM822HV
				// 低合金鋳鋼・マンガン鋳鋼
				new MaterialInfo( Kind.LowAlloyCastSteel,	Value.SCMN2B,	"SCMN2B" ),// SCMN2B
				new MaterialInfo( Kind.ManganeseCastSteel,	Value.SCMn34H,	"SCMN34H" ),// SCMn34H
				new MaterialInfo( Kind.LowAlloyCastSteel,	Value.SCMNCRBH,	"SCMNCRBH" ),// SCMNCRBH
				// クロム鋼・低合金鋳鋼
				new MaterialInfo( Kind.ChromiumSteel,	Value.SCr420H,	"SCR420HK" ),// SCr420H
				new MaterialInfo( Kind.LowAlloyCastSteel,	Value.SCS1,	"SCS1" ),// SCS1
				// 高張力鋼
				new MaterialInfo( Kind.HighTensileSteel,	Value.SHT60,	"SHT60" ),// SHT60
				// 機械構造用マンガン鋼
				new MaterialInfo( Kind.ManganeseSteel,	Value.AISI_15B41,	"15B41" ),// AISI 15B41
				new MaterialInfo( Kind.ManganeseSteel,	Value.SAE1548,		"SAE1548" ),// SAE1548
				new MaterialInfo( Kind.ManganeseSteel,	Value.SMn443H,		"SMN443H" ),// SMn443H
				new MaterialInfo( Kind.ManganeseSteel,	Value.SMnC443H,		"SMNC443H" ),// SMnC443H
				new MaterialInfo( Kind.ManganeseSteel,	Value.SMnC443H_1,	"SMNC443H-1K" ),// SMnC443H-1
				// 機械構造用ボロン鋼
				new MaterialInfo( Kind.BoronSteel,	Value.SMnB_3H,		"SMNB435H" ),// SMnB-3H
				new MaterialInfo( Kind.BoronSteel,	Value.SMnCrMoB435H,	"SMNCRMOB435H" ),// SMnCrMoB435H
				// 機械構造物用特殊鋼
				new MaterialInfo( Kind.SpecialSteel,	Value.SMnV38TL,	"SMNV38TL" ),// SMnV38TL
				new MaterialInfo( Kind.SpecialSteel,	Value.SMnV45TL,	"SMNV45TL" ),// SMnV45TL
				// ニッケルクロムモリブデン鋼
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM216HKN, "SNCM216HKN" ),// SNCM216HKN
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM220H, "SNCM220H" ),// SNCM220H
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM220H_K, "SNCM220HKN" ),// SNCM220H-K
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM220HKN, "SNCM220HKN" ),// SNCM220HKN
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM220HL, "SNCM220H" ),// SNCM220HL
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM220L, "SNCM220H" ),// SNCM220L
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM420H, "SNCM420H" ),// SNCM420H
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM420HK, "SNCM420HKN" ),// SNCM420HK
				new MaterialInfo( Kind.NickelChromiumMolybdenumSteel,	Value.SNCM420HKN, "SNCM420HKN" ),// SNCM420HKN
				// 一般構造用圧延鋼材
				new MaterialInfo( Kind.OrdinarySteel,	Value.SS400,	"SS400" ),// SS400
				new MaterialInfo( Kind.OrdinarySteel,	Value.SUS304L,	"SUS304L" ),// SUS304L
				// 窒化鋼
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCH435HK,	"SVCM435HK" ),// SVCH435HK
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCM435H,		"SVCM435HK" ),// SVCM435H
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCM435HK,	"SVCM435HK" ),// SVCM435HK
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCM435H_K,	"SVCM435HK" ),// SVCM435H-K
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCM435HKN,	"SVCM435HK" ),// SVCM435HKN
				new MaterialInfo( Kind.NitrideSteel,	Value.SVCM437HK,	"SVCM437HK" ),// SVCM437HK
			};
		}

		/// <summary>
		/// 名称
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		public static string Name( Kind kind )
		{
			// Each resource number equals the kind's position in the Kind declaration plus one:
			// CobaltBaseAlloy, declared first, uses 1; CastIron, sixth, uses 6; NitrideSteel,
			// last, uses 21. The cases are listed alphabetically, so the number follows
			// declaration order and not the order of these cases.
			switch( kind )
			{
				case Kind.AluminumAlloyCasting: return ResStr( 3 );
				case Kind.AluminumDiecast: return ResStr( 4 );
				case Kind.BoronSteel: return ResStr( 17 );
				case Kind.CarbonSteel: return ResStr( 8 );
				case Kind.CastIron: return ResStr( 6 );
				case Kind.CastSteel: return ResStr( 10 );
				case Kind.ChromiumMolybdenumSteel: return ResStr( 11 );
				case Kind.ChromiumSteel: return ResStr( 14 );
				case Kind.CobaltBaseAlloy: return ResStr( 1 );
				case Kind.ForgingUntemperedSteel: return ResStr( 7 );
				case Kind.HighTensileSteel: return ResStr( 15 );
				case Kind.Inconel: return ResStr( 2 );
				case Kind.LowAlloyCastSteel: return ResStr( 12 );
				case Kind.ManganeseCastSteel: return ResStr( 13 );
				case Kind.ManganeseSteel: return ResStr( 16 );
				case Kind.NickelChromiumMolybdenumSteel: return ResStr( 19 );
				case Kind.NitrideSteel: return ResStr( 21 );
				case Kind.OrdinarySteel: return ResStr( 20 );
				case Kind.SpecialSteel: return ResStr( 18 );
				case Kind.SteelPipeForCylinder: return ResStr( 5 );
				case Kind.UntemperedSteel: return ResStr( 9 );
			}
			// Reached only for an integer cast to Kind outside the declared members, and returns
			// an empty string rather than null.
			return "";
		}

		/// <summary>
		/// 名称
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string Name( Value value )
		{
			// Apart from TribaloyT400, which takes localized text, every case returns a fixed
			// string that restores the hyphens, spaces and casing the identifier cannot hold, such
			// as FCD450_10 to "FCD450-10", AISI_15B41 to "AISI 15B41" and FCCR_CB to "FCCr-CB".
			switch( value )
			{
				// The only grade with a localized name; resource 22 is the next number after the 1
				// to 21 that Name(Kind) uses.
				case Value.TribaloyT400:	return ResStr( 22 );
				case Value.INCO713CK:		return "INCO713CK";
				case Value.AA354:			return "AA354";
				case Value.AC4C_T6:			return "AC4C-T6";
				case Value.ADC12:			return "ADC12";
				case Value.AST690EZ:		return "AST690EZ";
				case Value.AST735E:			return "AST735E";
				case Value.CST540E:			return "CST540E";
				case Value.CST620EZ:		return "CST620EZ";
				case Value.FC250:			return "FC250";
				case Value.FC300:			return "FC300";
				case Value.FC300F:			return "FC300F";
				case Value.FC300M:			return "FC300M";
				// The display casing here differs from both the identifier FCCR and its Infos
				// symbol "FCCR".
				case Value.FCCR:			return "FCCr";
				case Value.FCCR_CB:			return "FCCr-CB";
				case Value.FCCRCU:			return "FCCRCU";
				case Value.FCCrMoCuSn:		return "FCCrMoCuSn";
				case Value.FCCrMoNi:		return "FCCrMoNi";
				case Value.FCD450:			return "FCD450";
				case Value.FCD450_10:		return "FCD450-10";
				case Value.FCD500:			return "FCD500";
				case Value.FCD600:			return "FCD600";
				case Value.FCD600_3:		return "FCD600-3";
				case Value.FCD700:			return "FCD700";
				case Value.FCD700_2:		return "FCD700-2";
				case Value.FCV410:			return "FCV410";
				case Value.FCV410B:			return "FCV410B";
				case Value.FCV410C:			return "FCV410C";
				case Value.FCV410D:			return "FCV410D";
				case Value.FCV420:			return "FCV420";
				case Value.FCV450:			return "FCV450";
				case Value.LMIC75F:			return "LMIC75F";
				case Value.SVd25BS:			return "SVd25BS";
				case Value.VMC15:			return "VMC15";
				case Value.VMC15Z:			return "VMC15Z";
				case Value.LMICB80M:		return "LMICB80M";
				case Value.SVdT30:			return "SVdT30";
				case Value.KC1085:			return "KC1085";
				case Value.ES1050:			return "ES1050";
				case Value.S38MV:			return "S38MV";
				case Value.S38MS1V:			return "S38MS1V";
				case Value.S48M:			return "S48M";
				case Value.VS43CS:			return "VS43CS";
				case Value.VS48C:			return "VS48C";
				case Value.S43C:			return "S43C";
				case Value.S45C:			return "S45C";
				case Value.S48C:			return "S48C";
				case Value.S50C:			return "S50C";
				case Value.S53C:			return "S53C";
				case Value.STKM16A:			return "STKM16A";
				case Value.STKM17A:			return "STKM17A";
				case Value.SBMA740:			return "SBMA740";
				case Value.SBMA75:			return "SBMA75";
				case Value.SBMA740Z:		return "SBMA740Z";
				case Value.SBMA880:			return "SBMA880";
				case Value.SBMA90:			return "SBMA90";
				case Value.SBMA900Z:		return "SBMA900Z";
				case Value.SC435H:			return "SC435H";
				case Value.SC450:			return "SC450";
				case Value.SC450W:			return "SC450W";
				case Value.SC450WL:			return "SC450WL";
				case Value.SC46WL:			return "SC46WL";
				case Value.SC540W:			return "SC540W";
				case Value.SCMNMOH:			return "SCMNMOH";
				case Value.SCSIMN1H:		return "SCSIMN1H";
				case Value.SCSIMN2H:		return "SCSIMN2H";
				case Value.SCM415H:			return "SCM415H";
				case Value.SCM418H:			return "SCM418H";
				case Value.SCM420H:			return "SCM420H";
				case Value.SCM420H_K:		return "SCM420H-K";
				case Value.SCM425H:			return "SCM425H";
				case Value.SCM435H:			return "SCM435H";
				case Value.SCM435H_K:		return "SCM435H-K";
				case Value.SCM440H:			return "SCM440H";
				case Value.SCM445H:			return "SCM445H";
				case Value.SCM5:			return "SCM5";
				case Value.SCM822:			return "SCM822";
				case Value.SCM822H:			return "SCM822H";
				case Value.SCM822H1K:		return "SCM822H1K";
				case Value.SCM822HM:		return "SCM822HM";
				case Value.SCM822HMK:		return "SCM822HMK";
				case Value.SCM822HV:		return "SCM822HV";
				case Value.SCMN2B:			return "SCMN2B";
				case Value.SCMn34H:			return "SCMn34H";
				case Value.SCMNCRBH:		return "SCMNCRBH";
				case Value.SCr420H:			return "SCr420H";
				case Value.SCS1:			return "SCS1";
				case Value.SHT60:			return "SHT60";
				case Value.AISI_15B41:		return "AISI 15B41";
				case Value.SAE1548:			return "SAE1548";
				case Value.SMn443H:			return "SMn443H";
				case Value.SMnC443H:		return "SMnC443H";
				case Value.SMnC443H_1:		return "SMnC443H-1";
				case Value.SMnB_3H:			return "SMnB-3H";
				case Value.SMnCrMoB435H:	return "SMnCrMoB435H";
				case Value.SMnV38TL:		return "SMnV38TL";
				case Value.SMnV45TL:		return "SMnV45TL";
				case Value.SNCM216HKN:		return "SNCM216HKN";
				case Value.SNCM220H:		return "SNCM220H";
				case Value.SNCM220H_K:		return "SNCM220H-K";
				case Value.SNCM220HKN:		return "SNCM220HKN";
				case Value.SNCM220HL:		return "SNCM220HL";
				case Value.SNCM220L:		return "SNCM220L";
				case Value.SNCM420H:		return "SNCM420H";
				case Value.SNCM420HK:		return "SNCM420HK";
				case Value.SNCM420HKN:		return "SNCM420HKN";
				case Value.SS400:			return "SS400";
				case Value.SUS304L:			return "SUS304L";
				case Value.SVCH435HK:		return "SVCH435HK";
				case Value.SVCM435H:		return "SVCM435H";
				case Value.SVCM435HK:		return "SVCM435HK";
				case Value.SVCM435H_K:		return "SVCM435H-K";
				case Value.SVCM435HKN:		return "SVCM435HKN";
				case Value.SVCM437HK:		return "SVCM437HK";
			}
			// Unmatched values, possible only through an out-of-range cast, give an empty string,
			// the same as Name(Kind) and GetSymbolName(Value) do.
			return "";
		}

		/// <summary>
		/// 資源文字列を取得
		/// </summary>
		/// <param name="no"></param>
		/// <returns></returns>
		static private string ResStr( int no )
		{
			// Every localized string in this class passes through here, keyed by the fixed section
			// name "Material" and a number: Name(Kind) asks for 1 to 21 and Name(Value) asks for
			// 22.
			return App.ResStr.Get( "Material", no );
		}

	} // Material

} // Ralvero.VALVARIO.KMLib
