/*
 * Holds one cutting tool's settings and running wear counters on top of ToolBase, and moves them
 * between an INI-style store, a logger record (LoggerTool) and the life-management checks.
 * ReadInner loads current and legacy keys. Until Tool31Converted is set, it migrates legacy text
 * fields (tool type string, add-info values, maker names) into the newer numeric fields, and
 * WriteInner writes the same keys back. Life checks pair a measured value with a configured limit
 * for each ToolChangeValueType, and AutoManageInfo overrides both when it is enabled. Validation
 * helpers clamp values into ranges and report missing or forbidden inputs as localized messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KML.Enums;
using static Ralvero.VALVARIO.KMLib.App;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.Strings;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具情報
    /// </summary>
    public class Tool : ToolBase
    {
        /// <summary>コンストラクタ</summary>
        public Tool()
        {
            // Every key in ToolAddInfos.Infos is seeded with an empty string, so the indexer reads
            // in AddInfoToNewType and CutterShapeToHeadType find an entry for each known key even
            // when the file held none; Clear runs only after the dictionary exists.
            AddInfoValue = new Dictionary<ToolAddInfoBase, string>();
            foreach (var info in ToolAddInfos.Infos)
            {
                AddInfoValue.Add(info, "");
            }
            Clear();
        }

        #region 廃止

        /// <summary>工具追加情報の値</summary>
        [Obsolete]
        public Dictionary<ToolAddInfoBase, string> AddInfoValue { get; set; }

        #endregion

        /// <summary>切削距離[mm]</summary>
        public double CutDist { get; set; }

        /// <summary>【切削荷重の積分値】</summary>
        public double CutForceIntegralValue { get; set; }

        /// <summary>
        /// 【切削荷重距離の積分値】
        /// </summary>
        public double CutForceDistanceIntegralValue { get; set; }

        /// <summary>面記号</summary>
        public FacetType Facet { get; set; }

        /// <summary>工具メーカー</summary>
        public string Maker { get; set; }

        /// <summary>切削チップ型番 4項目</summary>
        public string ModelNo4 { get; set; }

        /// <summary>工程定義に記載されている工具当たりの加工長</summary>
        public double ProcessingLength { get; set; }

        /// <summary>工程定義に記載されている工具当たりの加工時間</summary>
        public double ProcessingTime { get; set; }

        /// <summary>
        /// 【累計加工時間】
        /// 使用した加工時間[s]
        /// </summary>
        public double SumProcessTime { get; set; }

        /// <summary>31形式に変換したか?</summary>
        public bool Tool31Converted { get; set; }

        /// <summary>工具種類</summary>
        public string Type { get; set; }

        /// <summary>許容摩耗量</summary>
        public int WearDist { get; set; }

        /// <summary>
        /// 【累計ワーク数】
        /// </summary>
        public int WorkNum { get; set; }

        /// <summary>最終使用日記録</summary>
        public DateTime LastUsedDate { get; set; }

        /// <summary>工具寿命・自動管理情報</summary>
        public ToolAutoManageInfo AutoManageInfo { get; set; } = new ToolAutoManageInfo();

        /// <summary>
        /// 工具寿命・マクロ連動情報
        /// </summary>
        public ToolLifeMacroInfo LifeMacroInfo { get; set; } = new ToolLifeMacroInfo();

        /// <summary>工具ID</summary>
        public List<string> ToolIds { get; set; } = new List<string>();

        /// <summary>工具が存在しないときの工具番号</summary>
        public static int InvalidNo => -1;

        /// <summary>移動距離が限界値ならTrue</summary>
        public bool IsWearErr => CutDist > WearDist;

        /// <summary>長さ・直径比</summary>
        public double LengthDia => Length / Dia;

        /// <summary>既定値ファイルのパス</summary>
        protected override string DefaultFilePath => "";

        #region MyRegion

        /// <summary>
        /// Builds the maker lookup once for the type: each group of spellings gets an integer id
        /// from 1 to 19, which GetMakerId returns and MakerConvert stores as Tool_ChipMaker or
        /// CutterHeadMaker.
        /// </summary>
        static Tool()
        {
            // Group 1 has a single entry; each later list gathers alternative spellings of one
            // maker name (full-width, half-width katakana, Latin letters, bracketed-code forms).
            var makerConvertList = new List<string>() { "||[OTH]その他||" };
            var ck1List = new List<string>()
            {
                "||三菱||",
                "||ミツビシ||",
                "||MITSUBISHI||",
                "||[MI]三菱||",
                "||ﾐﾂﾋﾞｼ||",
                "||三菱マテリアル||",
                "||三菱?||"
            };
            // Some spellings here begin with the same characters as group-2 spellings, but
            // matching in GetMakerId is whole-string, so they map to this group and not to group
            // 2.
            var ck2List = new List<string>()
            {
                "||HITACHI||",
                "||日立||",
                "||日立ツール||",
                "||ヒタチ||",
                "||日立ﾂｰﾙ||",
                "||三菱日立ﾂｰﾙ||",
                "||三菱日立ツール||",
                "||三菱日立||"
            };
            var ck3List = new List<string>()
            {
                "||サンドビック||",
                "||SANDVIK||",
                "||[SV]サンドビック||",
                "||SANDVIK C644鈍角||",
                "||ｻﾝﾄﾞﾋﾞｯｸ||",
                "||サンドピック||"
            };
            var ck4List = new List<string>()
            {
                "||タンガロイ||",
                "||TUNGALOY||",
                "||TUNGULOY||",
                "||ﾀﾝｶﾞﾛｲ||",
                "||[TT]タンガロイ||"
            };
            var ck5List = new List<string>()
            {
                "||京セラ||",
                "||キョーセラ||",
                "||KYOCERA||",
                "||京ｾﾗ||",
                "||[KYO]京セラ||",
                "||京セラ（テスト）||",
                "||キョウセラ||",
            };
            var ck6List = new List<string>()
            {
                "||[SU]住友||",
                "||ｽﾐﾄﾓ||",
                "||SUMITOMO||",
                "||住友電工||",
                "||住友電工ハードメタル||",
                "||SUMITOMO ELECTRIC||",
                "||住友（特殊）||",
                "||スミトモ||",
                "||住友||",
                "||イゲタロイ||",
                "||イケダロイ||"
            };
            var ck7List = new List<string>()
            {
                "||OSG||",
                "||[OSG]OSG||",
                "||ＯＳＧ||",
                "||ｵｰｴｽｼﾞｰ||"
            };
            var ck8List = new List<string>()
            {
                "||イスカル||",
                "||ｲｽｶﾙ||",
                "||ｲスカル||",
                "||ISCAR||",
                "||ISCAL||",
                "||イスカル ５D||"
            };
            var ck9List = new List<string>()
            {
                "||ケナメタル||",
                "||ｹﾅﾒﾀﾙ||",
                "||KENNAMETAL||",
                "||KENNA||"
            };
            var ck10List = new List<string>()
            {
                "||NACHI||",
                "||NATCI||",
                "||NACI||",
                "||不二越||",
                "||ナチ||"
            };
            var ck11List = new List<string>()
            {
                "||YAMAWA||",
                "||ﾔﾏﾜ||",
                "||ヤマワ||",
                "||ヤマワ製作所||"
            };
            var ck12List = new List<string>()
            {
                "||ワルター||",
                "||WALTER||",
                "||ﾜﾙﾀｰ||",
            };
            var ck13List = new List<string>() { "||NIKKEN||", "||日研||" };
            // One spelling embeds U+3000 (ideographic space) between words; GetMakerId trims only
            // the ends of the input, so that inner space must match exactly.
            var ck14List = new List<string>()
            {
                "||BIG||",
                "||大昭和精機||",
                "||BIG_DAISHOWA_SEIKI||",
                "||ＢＩＧ||",
                "||BIG\u3000Cカッターミニ||",
                "||ビック||",
                "||大昭和||",
                "||ビッグ||"
            };
            var ck15List = new List<string>()
            {
                "||リョーコー||",
                "||RYOCO||",
                "||菱高精機（株）||",
                "||菱高精機||",
                "||菱高||"
            };
            var ck16List = new List<string>() { "||SECO||" };
            var ck17List = new List<string>() { "||ｸﾞｰﾘﾝｸﾞ||", "||GUHRING||" };
            var ck18List = new List<string>() { "||DIJET||", "||ﾀﾞｲｼﾞｪｯﾄ||" };
            // The keys are the ids written to the database-facing maker fields; GetMakerId
            // reserves -1 for no match, so no group may use it.
            MakerConverterSet = new Dictionary<int, List<string>>()
            {
                {1  ,makerConvertList},
                {2  ,ck1List},
                {3  ,ck2List},
                {4  ,ck3List},
                {5  ,ck4List},
                {6  ,ck5List},
                {7  ,ck6List},
                {8  ,ck7List},
                {9  ,ck8List},
                {10 ,ck9List},
                {11 ,ck10List},
                {12 ,ck11List},
                {13 ,ck12List},
                {14 ,ck13List},
                {15 ,ck14List},
                {16 ,ck15List},
                {17 ,ck16List},
                {18 ,ck17List},
                {19 ,ck18List},
            };
            // The keys are copied with ToList first so the dictionary can be reassigned without
            // enumerating its live key collection. Each spelling is passed through RemoveWPipe
            // here, once, so GetMakerId compares input against these transformed forms, not the
            // literal text above.
            foreach (var key in MakerConverterSet.Keys.ToList())
            {
                MakerConverterSet[key] = MakerConverterSet[key]
                    .Select(x => x.RemoveWPipe()).ToList();
            }
        }

        #endregion

        #region 定数

        /// <summary>メーカー名からメーカーIDへの変換表</summary>
        private static readonly Dictionary<int, List<string>>
            MakerConverterSet;

        #endregion

        /// <summary>
        /// Static shortcuts to ToolBase's ranges so callers can reach them through Tool; Validate
        /// uses NoRange, DiaRange, CutterCountRange and LengthRange, and RequiredItemCheck2 uses
        /// NoRange.
        /// </summary>
        public static Range<int> CutterCountRange => KMLib.ToolRelated.ToolBase.CutterCountRange;

        public static Range<double> DiaRange => KMLib.ToolRelated.ToolBase.DiaRange;

        public static Range<double> LengthRange => KMLib.ToolRelated.ToolBase.LengthRange;

        public static Range<int> LifeCountRange => KMLib.ToolRelated.ToolBase.LifeCountRange;

        public static Range<double> LifeTimeRange => KMLib.ToolRelated.ToolBase.LifeTimeRange;

        public static Range<int> NoRange => KMLib.ToolRelated.ToolBase.NoRange;

        public static Range<double> WearDistRange => KMLib.ToolRelated.ToolBase.WearDistRange;

        public static Range<double> CutForceSumRange => KMLib.ToolRelated.ToolBase.CutForceSumRange;

        /// <summary>切削荷重積算値であり、保存前にデータベース対応値に変換したいときに呼ぶ</summary>
        /// <param name="cutForceValue"></param>
        /// <returns></returns>
        public static double ToBetweenForCutForce(double cutForceValue)
        {
            // Keeps the value within -1e41..1e41 through ToBetween; ToDwhTool applies this to all
            // four cut-force figures before they go into LoggerTool.
            return cutForceValue.ToBetween(-1e41, 1e41);
        }

        /// <summary>
        /// Part of the one-time legacy migration in ReadInner: parses the life, holder and
        /// roughness strings held in AddInfoValue into typed properties. Each string is parsed by
        /// its own ToolAddInfoBase entry, so every key looked up here must exist in ToolAddInfos
        /// and in the dictionary seeded by the constructor.
        /// </summary>
        private void AddInfoToNewType()
        {
            LifeTime = ToolAddInfos.GetKey("LifeTime")
                .StrToValue<int>(AddInfoValue[ToolAddInfos.GetKey("LifeTime")]);
            // A parse result of int.MinValue is treated as not set and stored as 0, so the limit
            // never becomes a huge negative number; LifeTime is compared with a tolerance and
            // LifeCount exactly.
            if (LifeTime.NearlyEquals(-2147483648))
            {
                LifeTime = 0;
            }
            LifeCount = ToolAddInfos.GetKey("LifeCount")
                .StrToValue<int>(AddInfoValue[ToolAddInfos.GetKey("LifeCount")]);
            if (LifeCount == int.MinValue)
            {
                LifeCount = 0;
            }
            // Cutter-head and holder numbers are copied as raw strings without parsing.
            CutterHeadNum = AddInfoValue[ToolAddInfos.GetKey("CutterHeadBodyNum")];
            HolderNum = AddInfoValue[ToolAddInfos.GetKey("HolderArborNum")];
            // The roughness code is parsed to int and mapped to a ProcessType by ProcessTypeMixin.
            ProcessType = ProcessTypeMixin.CuttingRoughnessToType(
                ToolAddInfos.GetKey("CuttingRoughness")
                    .StrToValue<int>(AddInfoValue[ToolAddInfos.GetKey("CuttingRoughness")]));
        }

        /// <summary>工具の登録チェック。エラーの時は新規登録できない</summary>
        /// <returns>成功時にはTrueを、失敗時にはFalse</returns>
        /// <remarks>
        /// 1) 型番エラーチェック
        /// 2) カッターヘッド型番エラーチェック
        /// 3) ホルダー型番エラーチェック
        /// 4) アーバー型番エラーチェック
        /// </remarks>
        public (bool Succeeded, string Message, string Key) CheckModelNo()
        {
            // The checks run in a fixed order and stop at the first field containing a forbidden
            // character, so only one message and that property's name come back; (true, "", "")
            // means all four fields passed.
            if (ContainsNotValidStr(ModelNo1).Success)
            {
                return (false, ResStr(43), nameof(ModelNo1));
            }

            if (ContainsNotValidStr(CutterHeadNum).Success)
            {
                return (false, ResStr(44), nameof(CutterHeadNum));
            }

            if (ContainsNotValidStr(HolderNum).Success)
            {
                return (false, ResStr(45), nameof(HolderNum));
            }

            if (ContainsNotValidStr(ArborNum).Success)
            {
                return (false, ResStr(46), nameof(ArborNum));
            }

            return (true, "", "");
        }

        /// <summary>入力禁止の文字が使われているかを判定する。</summary>
        public static Match ContainsNotValidStr(string value)
        {
            // Success is true when NotValidStrRegexPattern occurs at least once in value; the
            // whole Match is returned so callers can also read what was found.
            return value.Match(NotValidStrRegexPattern);
        }

        /// <summary>累計ツール系を引数の他Classのものにする。</summary>
        /// <param name="tool"></param>
        public void CopyFromCloneValues(Tool tool)
        {
            // Only the five cumulative usage counters are taken over, the same five that ToolReset
            // zeroes; settings, LastUsedDate and ToolIds keep their current values.
            CutDist = tool.CutDist;
            CutForceIntegralValue = tool.CutForceIntegralValue;
            WorkNum = tool.WorkNum;
            SumProcessTime = tool.SumProcessTime;
            CutForceDistanceIntegralValue = tool.CutForceDistanceIntegralValue;
        }


        /// <summary>
        /// 外部から工具情報を受け取り、クラスにセット
        /// </summary>
        /// <param name="toolBase"></param>
        public void CopyPropertiesFrom(ToolBase toolBase)
        {
            // A Tool argument goes through the CopyFrom overload taking Tool, and any other
            // ToolBase uses ToolBase's own CopyFrom; FromToolBase relies on this to build a new
            // Tool.
            var s = toolBase as Tool;
            if (s != null)
            {
                CopyFrom(s);
            }
            else
            {
                base.CopyFrom(toolBase);
            }
        }

        /// <summary>刃数が必要な工具形状なら、Trueを返す。</summary>
        /// <param name="type">MtType</param>
        /// <returns></returns>
        public static bool CutterCountEnable(MtType type)
        {
            // Cutter count and diameter are disabled only for MtType.T and MtType.TT. EdgeREnable
            // returns the exact opposite for the same two types, so for any type exactly one of
            // the two field groups is enabled.
            return !type.EqualsAny(MtType.T, MtType.TT);
        }

        /// <summary>刃形状の追加情報からヘッド形状を設定する</summary>
        private void CutterShapeToHeadType()
        {
            // A missing or non-numeric CutterShape value becomes 0 through ToInt(0) before
            // ToolHeadTypeMixin maps it to a head type.
            int shape = AddInfoValue[ToolAddInfos.GetKey("CutterShape")].ToInt(0);
            ToolHeadType = ToolHeadTypeMixin.CutterShapeToHeadType(shape);
        }

        /// <summary>直径が必要な工具形状なら、Trueを返す。</summary>
        /// <param name="type">MtType</param>
        /// <returns></returns>
        public static bool DiaEnable(MtType type)
        {
            return !type.EqualsAny(MtType.T, MtType.TT);
        }

        /// <summary>ノーズR等の入力フィールド制御を行うためのもの</summary>
        /// <param name="type">MtType</param>
        /// <returns></returns>
        public static bool EdgeREnable(MtType type)
        {
            return type.EqualsAny(MtType.T, MtType.TT);
        }

        /// <summary>No・名称・直径が一致するか判定する</summary>
        /// <param name="t">工具パラメータ</param>
        /// <returns></returns>
        public bool EqualsPartProp(Tool t)
        {
            // Only No, Name and Dia are compared. Dia uses NearlyEquals, so tiny floating
            // differences still count as equal, while string.Equals compares Name ordinally and
            // case-sensitively.
            if (No != t.No) return false;
            if (!(Name.Equals(t.Name))) return false;
            if (!(Dia.NearlyEquals(t.Dia))) return false;
            return true;
        }

        /// <summary>loggerDWHの情報から工具を作成</summary>
        /// <param name="dwhTool"></param>
        /// <returns></returns>
        public static Tool FromDwhTool(LoggerTool dwhTool)
        {
            // Maps one logger record into a new Tool, so the constructor seeds AddInfoValue first.
            // The record's ProcessLength feeds both CutDist and ProcessingLength, and ToolNo is
            // parsed with ToInt. The macro numbers use nested initializers, which set Value on the
            // macro objects the Tool already holds instead of replacing them.
            return new Tool
            {
                No = dwhTool.ToolNo.ToInt(),
                ToolCategory = dwhTool.ToolCategory,
                ToolSubcategory = dwhTool.ToolSubCategory,
                CutterCount = dwhTool.CutterCount,
                Dia = dwhTool.Dia,
                Tool_ChipMaker = dwhTool.Maker,
                ModelNo1 = dwhTool.ModelNo,
                Substrate = dwhTool.Substrate,
                ProcessType = dwhTool.ProcessType,
                EdgeR = dwhTool.NoseR,
                ToolHeadType = dwhTool.HeadType,
                AngleHeadEnabled = dwhTool.AngleHeadEnabled,
                LifeTime = dwhTool.LifeTime,
                LifeCount = dwhTool.LifeCount,
                CutterHeadMaker = dwhTool.CutterHeadMaker,
                CutterHeadNum = dwhTool.CutterHeadNum,
                HolderNum = dwhTool.HolderNum,
                ArborNum = dwhTool.ArborNum,
                ConnectionArborDia = dwhTool.ConnectionArborDia,
                Name = dwhTool.ToolName,
                Length = dwhTool.ToolLength,
                CutDist = dwhTool.ProcessLength,
                SumProcessTime = dwhTool.ProcessTime,
                ProcessingLength = dwhTool.ProcessLength,

                CutForceIntegralValue = dwhTool.CutForceIntegralValue,
                CutForceDistanceIntegralValue =
                    dwhTool.CutForceDistanceIntegralValue,
                LifeCutForceSum = dwhTool.LifeCutForceSum,
                LifeCutForceDistSum = dwhTool.LifeCutForceDistSum,
                IsH = dwhTool.IsHNo,
                ToolLifeMacroNo =
                {
                    Value =dwhTool.ToolLifeMacroNo,
                },
                ToolLifeResetMacroNo =
                {
                    Value =dwhTool.ToolLifeResetMacroNo,
                },
            };
        }

        /// <summary>メーカー名をDB対応のNoにコンバートする</summary>
        /// <param name="baseStr">変換したいメーカー名</param>
        /// <returns></returns>
        private int GetMakerId(string baseStr)
        {
            // Null or empty names, and names found in no group, give -1, which IsDetailComplete
            // and RequiredItemCheck2 treat as no maker. Otherwise the trimmed input is compared
            // case-insensitively with every transformed spelling, and the key of the first group
            // containing a match is returned. For example, a space-padded spelling from the key-3
            // list yields 3.
            if (baseStr.IsNullOrEmpty())
            {
                return -1;
            }

            baseStr = baseStr.Trim();
            foreach (var item in MakerConverterSet)
            {
                if (item.Value.Any(x => x.EqualsIgnoreCase(baseStr)))
                {
                    return item.Key;
                }
            }

            return -1;
        }

        /// <summary>マクロ連動の工具寿命の保存</summary>
        public void SetToolLifeValueForMacroLink(ToolChangeValueType type, double value)
        {
            // Stores a value read through the macro link into the matching counter. WorkNumber is
            // converted with ToInt, and MovementDistance goes into CutDist unscaled, unlike the
            // /1000 in GetToolChangeMeasValue. Types without a case, such as Used or
            // MovementDistance2, are ignored.
            switch (type)
            {
                case ToolChangeValueType.WorkNumber:
                    WorkNum = value.ToInt();
                    break;
                case ToolChangeValueType.UsedTime:
                    SumProcessTime = value;
                    break;
                case ToolChangeValueType.MovementDistance:
                    CutDist = value;
                    break;
                case ToolChangeValueType.CutForce:
                    CutForceIntegralValue = value;
                    break;
                case ToolChangeValueType.CutForceDistance:
                    CutForceDistanceIntegralValue = value;
                    break;
            }
        }

        /// <summary>マクロ連動の工具寿命を取得</summary>
        public double GetToolLifeValueForMacroLink(ToolChangeValueType type)
        {
            // Returns the raw counter for each type, mirroring SetToolLifeValueForMacroLink.
            // Unlike GetToolChangeMeasValue, it ignores AutoManageInfo, applies no unit scaling
            // and returns 0 for other types instead of throwing.
            switch (type)
            {
                case ToolChangeValueType.WorkNumber:
                    return WorkNum;
                case ToolChangeValueType.UsedTime:
                    return SumProcessTime;
                case ToolChangeValueType.MovementDistance:
                    return CutDist;
                case ToolChangeValueType.CutForce:
                    return CutForceIntegralValue;
                case ToolChangeValueType.CutForceDistance:
                    return CutForceDistanceIntegralValue;
                default:
                    return 0;
            }
        }

        /// <summary>マクロ連動列の値の判定基準となる設定値を返す</summary>
        public double GetConfigToolLifeValueForMacroLink(ToolChangeValueType type)
        {
            // Returns the limit paired with GetToolLifeValueForMacroLink for the same type;
            // WearDist comes back unscaled here, and unhandled types give 0.
            switch (type)
            {
                case ToolChangeValueType.WorkNumber:
                    return LifeCount;
                case ToolChangeValueType.UsedTime:
                    return LifeTime;
                case ToolChangeValueType.MovementDistance:
                    return WearDist;
                case ToolChangeValueType.CutForce:
                    return LifeCutForceSum;
                case ToolChangeValueType.CutForceDistance:
                    return LifeCutForceDistSum;
                default:
                    return 0;
            }
        }

        /// <summary>工具寿命の実測値を取得する</summary>
        public double GetToolChangeMeasValue(ToolChangeValueType type, bool loggerDisplayMode = false)
        {
            // When automatic management is on, every type except Used reports
            // AutoManageInfo.LifeMeasValue; loggerDisplayMode bypasses this so the tool's own
            // counters are shown.
            if (type != ToolChangeValueType.Used && AutoManageInfo.Enabled && !loggerDisplayMode)
            {
                return AutoManageInfo.LifeMeasValue;
            }

            switch (type)
            {
                case ToolChangeValueType.WorkNumber:
                    return WorkNum;
                case ToolChangeValueType.UsedTime:
                    return SumProcessTime;
                case ToolChangeValueType.MovementDistance:
                    // CutDist is kept in mm and reported divided by 1000, so 2500 mm gives 2.5;
                    // this matches the WearDist scaling in GetToolChangeValueConfig.
                    return CutDist / 1000.0;
                case ToolChangeValueType.MovementDistance2:
                    return AutoManageInfo.LifeMeasValue;
                case ToolChangeValueType.CutForce:
                    return CutForceIntegralValue;
                case ToolChangeValueType.Used:
                    // With NonValidInfo set, the macro link is not consulted: the result is
                    // WorkNum when ValueType is WorkNumber and SumProcessTime for any other
                    // ValueType. Otherwise LifeMacroInfo computes the used life from this tool.
                    if (LifeMacroInfo.NonValidInfo)
                    {
                        return LifeMacroInfo.ValueType == ToolChangeValueType.WorkNumber
                            ? WorkNum
                            : SumProcessTime;
                    }
                    return LifeMacroInfo.GetUsedLife(this);
                case ToolChangeValueType.CutForceDistance:
                    return CutForceDistanceIntegralValue;
                default:
                    // Types without a case throw here, so a new ToolChangeValueType member needs
                    // an entry here and in GetToolChangeValueConfig.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>工具寿命の設定値を取得する</summary>
        public double GetToolChangeValueConfig(ToolChangeValueType type, bool loggerDisplayMode = false)
        {
            // Follows the same override rule as GetToolChangeMeasValue but returns the configured
            // limit from AutoManageInfo.
            if (type != ToolChangeValueType.Used && AutoManageInfo.Enabled && !loggerDisplayMode)
            {
                return AutoManageInfo.ConfigLifeValue;
            }

            switch (type)
            {
                case ToolChangeValueType.WorkNumber:
                    return LifeCount;
                case ToolChangeValueType.UsedTime:
                    return LifeTime;
                case ToolChangeValueType.MovementDistance:
                    // WearDist uses the same /1000 scale as CutDist, so the INI default of 1000
                    // becomes 1.0.
                    return WearDist / 1000.0;
                case ToolChangeValueType.MovementDistance2:
                    return AutoManageInfo.ConfigLifeValue;
                case ToolChangeValueType.CutForce:
                    return LifeCutForceSum;
                case ToolChangeValueType.CutForceDistance:
                    return LifeCutForceDistSum;
                case ToolChangeValueType.Used:
                    // For Used, the limit is LifeTime only when LifeMacroInfo.ValueType is
                    // UsedTime, and LifeCount otherwise.
                    return LifeMacroInfo.ValueType == ToolChangeValueType.UsedTime
                        ? LifeTime
                        : LifeCount;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>寿命設定値が既定値以下か?</summary>
        /// <returns></returns>
        public bool GetToolLifeIfDefault(ToolChangeValueType type)
        {
            // Compares the configured limit, including any AutoManageInfo override, with the
            // type's ConfigValueDefault; a limit at or below the default counts as default.
            double mi = GetToolChangeValueConfig(type);
            double pr = type.ConfigValueDefault();
            return mi <= pr;
        }

        /// <summary>工具寿命の使用率を取得する</summary>
        /// <returns>工具寿命の使用率</returns>
        public double GetToolLifePercent(ToolChangeValueType type, bool loggerViewMode = false)
        {
            // 自動管理時は自動管理の寿命種別で算出する
            if (AutoManageInfo.Enabled && !loggerViewMode)
            {
                // Once automatic management is on, the type passed in is ignored for both the
                // measured value and the limit.
                type = AutoManageInfo.LifeValueType;
            }

            double meas = GetToolChangeMeasValue(type, loggerViewMode);
            double conf = GetToolChangeValueConfig(type, loggerViewMode);
            // A zero or negative limit means there is no usable limit, so the method returns 0
            // instead of dividing. Otherwise the ratio is a percentage: 30 workpieces against a
            // LifeCount of 120 gives 25, and values over 100 are not capped.
            if (conf <= 0)
            {
                return 0;
            }

            return meas / conf * 100.0;
        }

        /// <summary>
        /// バイトホルダーか判定する
        /// </summary>
        [SuppressMessage("Style", "IDE0060:未使用のパラメーターを削除")]
        public bool IsBiteHolder(MtType type,
            ToolInfos infos)
        {
            // Only lathe machine types can have a bite holder; the answer then comes from the
            // category's IsLatch flag, and is false when FindCategory returns null.
            var category = infos.FindCategory(ToolCategory);
            if (type.IsLathe())
                return category?.IsLatch ?? false;
            return false;
        }

        /// <summary>ツール情報がすべてセット入力されているか?</summary>
        /// <returns></returns>
        public bool IsDetailComplete()
        {
            // Stops at the first missing item. Unlike RequiredItemCheck, it also requires a Length
            // of at least 0.1 and a cutter count of 1 or more, but it does not check Substrate,
            // EdgeR or head type.
            if (Name.IsNullOrEmpty()) return false;
            if (ToolCategory.Equals(DbItemDefault)) return false;
            if (ToolSubcategory.Equals(DbItemDefault)) return false;
            if (Dia.Equals(DiaDefault)) return false;
            if (Length < 0.1) return false;
            if (ProcessType.Equals(ProcessType.Invalid)) return false;
            if (CutterCount < 1) return false;
            if (ModelNo1.IsNullOrEmpty()) return false;
            if (Tool_ChipMaker.Equals(-1)) return false;
            return true;
        }

        /// <summary>工具交換かどうかの値を取得する</summary>
        public bool IsToolChange(ToolChangeValueType type)
        {
            // The comparison is strictly greater, so a measured value equal to the limit, such as
            // 100 of 100, is not yet a change; both values follow the AutoManageInfo override of
            // the two getters.
            double mi = GetToolChangeMeasValue(type);
            double pr = GetToolChangeValueConfig(type);
            return mi > pr;
        }

        /// <summary>メーカー名をメーカーIDに変換する</summary>
        public void MakerConvert()
        {
            // Runs during the legacy migration in ReadInner; an unmatched name stores -1 in the
            // target field.
            Tool_ChipMaker = GetMakerId(Maker);
            CutterHeadMaker = GetMakerId(ModelNo4);
        }

        /// <summary>保存済工具データをファイルから読み込む</summary>
        protected override bool ReadInner(IniBase ini)
        {
            // Base fields are read first; the keys marked as retired are still read so older files
            // keep loading.
            base.ReadInner(ini);
            CutDist = ini.GetValue("CutDist", 0d); // 廃止
            Maker = ini.GetValue("Maker", ""); //廃止
            ModelNo4 = ini.GetValue("ModelNo4", ""); //廃止
            WearDist = ini.GetValue("WearDist", 1000); // 廃止
            Facet = ini.GetValue("FacetType", FacetType.Internal); // 廃止
            ProcessingLength = ini.GetValue("ProcessingLength", 0d);
            ProcessingTime = ini.GetValue("ProcessingTime", 0d);
            Type = ini.GetValue("ToolType2", ""); //廃止
            CutForceIntegralValue = ini.GetValue("CutForceIntegralValue", 0d);
            CutForceDistanceIntegralValue = ini.GetValue("CutForceDistanceIntegralValue", 0d);
            WorkNum = ini.GetValue("WorkNum", 0);
            LastUsedDate = ini.GetValue("LastUsedDate", default(DateTime));
            SumProcessTime = ini.GetValue("SumProcessTime", 0d);
            Tool31Converted = ini.GetValue("Tool31Converted", false);
            // Add-info entries sit under SubKey "0", "1" and onwards, each holding an AddInfoKey
            // and an AddInfoValue; keys that ToolAddInfos does not know are skipped.
            int count = ini.GetValue("AddInfoValueCount", 0);
            var dic = ToolAddInfos.InfosKeyPair;
            for (int i = 0; i < count; i++)
            {
                ini.SubKey = i.ToString();
                string key = ini.GetValue("AddInfoKey", "");
                // ToolNameDetails is no longer kept as add-info: a non-empty value moves into Type
                // and is cleared in the ini itself.
                if (key.Equals("ToolNameDetails"))
                {
                    // 旧形式の工具種類を移行する
                    var type = ini.GetValue("AddInfoValue", "");
                    if (!type.IsNullOrEmpty())
                    {
                        Type = type;
                        ini.SetValue("AddInfoValue", "");
                    }
                }
                else if (dic.ContainsKey(key))
                {
                    var info = ToolAddInfos.InfosKeyPair[key];
                    AddInfoValue[info] = ini.GetValue("AddInfoValue", "");
                }
            }

            // ToolIds are read while SubKey still holds the last add-info index. WriteInner writes
            // them under the same SubKey, so the two loops must stay in this order in both
            // methods.
            count = ini.GetValue("ToolIdCount", 0);
            ToolIds.Clear();
            for (int i = 0; i < count; i++)
            {
                string value = ini.GetValue("ToolId" + i, "");
                ToolIds.Add(value);
            }

            // Resets SubKey before the child sections are read, in the same way as WriteInner.
            ini.SubKey = "";

            // Migration runs only for data not yet converted. ToolTypeToCategory needs Type, and
            // the other three need the AddInfoValue, Maker and ModelNo4 values read above, so this
            // block must come after those reads.
            if (!Tool31Converted)
            {
                ToolTypeToCategory();
                CutterShapeToHeadType();
                AddInfoToNewType();
                MakerConvert();
            }

            // Set regardless of the branch above, so the next write saves the flag and the
            // migration is not repeated.
            Tool31Converted = true;

            // A failure in either child section makes the whole read fail.
            if (!AutoManageInfo.ReadChild(ini, "AutoManageInfo")) return false;
            if (!LifeMacroInfo.ReadChild(ini, "LifeMacroInfo")) return false;
            return true;
        }

        /// <summary>個々の保存済工具データをファイルに書き込む</summary>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // Writes the same keys ReadInner reads, including retired ones; AddInfoValueCount is
            // the dictionary size, and entries go out in key order with their index as SubKey.
            base.WriteInner(ini, all);
            ini.SetValue("CutDist", CutDist);
            ini.SetValue("Maker", Maker);
            ini.SetValue("ModelNo4", ModelNo4);
            ini.SetValue("WearDist", WearDist);
            ini.SetValue("FacetType", Facet);
            ini.SetValue("ProcessingLength", ProcessingLength);
            ini.SetValue("ProcessingTime", ProcessingTime);
            ini.SetValue("AddInfoValueCount", AddInfoValue.Count);
            ini.SetValue("ToolType2", Type);
            ini.SetValue("CutForceIntegralValue", CutForceIntegralValue);
            ini.SetValue("WorkNum", WorkNum);
            ini.SetValue("LastUsedDate", LastUsedDate, false);
            ini.SetValue("SumProcessTime", SumProcessTime);
            ini.SetValue("Tool31Converted", Tool31Converted);
            ini.SetValue("CutForceDistanceIntegralValue", CutForceDistanceIntegralValue);
            for (int i = 0; i < AddInfoValue.Count; i++)
            {
                var toolAddInfo = AddInfoValue.Keys.ToList()[i];
                ini.SubKey = i.ToString();
                ini.SetValue("AddInfoKey", toolAddInfo.Key);
                ini.SetValue("AddInfoValue", AddInfoValue[toolAddInfo]);
            }

            // Written under the SubKey left by the add-info loop, where ReadInner expects to find
            // them.
            ini.SetValue("ToolIdCount", ToolIds.Count);
            foreach (var i in ToolIds.Indexes())
            {
                ini.SetValue("ToolId" + i, ToolIds[i]);
            }

            ini.SubKey = "";

            // Returns false when either child section fails to write.
            if (!AutoManageInfo.WriteChild(ini, all, "AutoManageInfo")) return false;
            if (!LifeMacroInfo.WriteChild(ini, all, "LifeMacroInfo")) return false;
            return true;
        }

        /// <summary>工具条件(工具情報詳細で登録できない条件)のチェックを行う</summary>
        /// <returns></returns>
        public List<string> RequiredItemCheck(MtType type)
        {
            // Collects every failing item rather than stopping at the first, returning localized
            // messages; an empty list means the tool passed.
            List<string> errors = new List<string>();
            if (ModelNo1.IsNullOrEmpty())
            {
                errors.Add(ResStr(43));
            }

            if (Name.IsNullOrEmpty())
            {
                errors.Add(ResStr(35));
            }

            if (ToolCategory.Equals(DbItemDefault))
            {
                errors.Add(ResStr(36));
            }

            if (ToolSubcategory.Equals(DbItemDefault))
            {
                errors.Add(ResStr(37));
            }

            if (Dia.Equals(DiaDefault))
            {
                errors.Add(ResStr(38));
            }

            if (Substrate.Equals(DbItemDefault))
            {
                errors.Add(ResStr(39));
            }

            if (ProcessType.Equals(ProcessType.Invalid))
            {
                errors.Add(ResStr(40));
            }

            if (type.IsLathe())
            {
                // EdgeR is required only for lathe machine types.
                if (EdgeR.Equals(0))
                {
                    errors.Add(ResStr(41));
                }
            }

            if (ToolHeadType.Equals(ToolHeadType.Invalid))
            {
                errors.Add(ResStr(42));
            }

            return errors;
        }

        /// <summary>工具条件(工具情報のNo以降の表示項目)をチェックする</summary>
        public List<(string, string)> RequiredItemCheck2(MtType type)
        {
            // Returns message and property-name pairs for every failure. Blank or whitespace-only
            // text counts as missing, -1 marks an unset numeric field, and No must lie within
            // NoRange.
            List<(string, string)> errors = new List<(string, string)>();

            if (ModelNo1.IsNullOrWhiteSpace())
            {
                errors.Add((ResStr(43), nameof(ModelNo1)));
            }

            if (!NoRange.Contains(No))
            {
                errors.Add((ResStr(57), nameof(No)));
            }

            if (Name.IsNullOrWhiteSpace())
            {
                errors.Add((ResStr(35), nameof(Name)));
            }

            if (ToolCategory.Equals(-1))
            {
                errors.Add((ResStr(36), nameof(ToolCategory)));
            }

            if (ToolSubcategory.Equals(-1))
            {
                errors.Add((ResStr(37), nameof(ToolSubcategory)));
            }

            if (CutterCount.Equals(-1))
            {
                errors.Add((ResStr(47), nameof(CutterCount)));
            }

            // Dia fails either as the -1 marker or at DiaDefault.
            if (Dia.NearlyEquals(-1) || Dia.Equals(DiaDefault))
            {
                errors.Add((ResStr(38), nameof(Dia)));
            }

            if (Length.NearlyEquals(-1))
            {
                errors.Add((ResStr(48), nameof(Length)));
            }

            if (Tool_ChipMaker.Equals(-1))
            {
                errors.Add((ResStr(49), nameof(Tool_ChipMaker)));
            }

            return errors;
        }

        /// <summary>ローカル言語リソースから指定した番号の文字列を取得する</summary>
        private static string ResStr(int no) => App.ResStr.Get("Tools", no);

        /// <summary>自動管理が有効なとき、自動管理情報の値を寿命設定値と実測値に反映する</summary>
        /// <param name="manageInfo"></param>
        public void SetAutoManageInfo(ToolAutoManageInfo manageInfo)
        {
            // Does nothing unless manageInfo is enabled, and only WorkNumber and UsedTime are
            // copied. The count pair is converted with ToInt and the time pair is taken as-is;
            // other life types leave the tool unchanged.
            if (!manageInfo.Enabled) return;
            switch (manageInfo.LifeValueType)
            {
                case ToolChangeValueType.WorkNumber:
                    LifeCount = manageInfo.ConfigLifeValue.ToInt();
                    WorkNum = manageInfo.LifeMeasValue.ToInt();
                    break;
                case ToolChangeValueType.UsedTime:
                    LifeTime = manageInfo.ConfigLifeValue;
                    SumProcessTime = manageInfo.LifeMeasValue;
                    break;
            }
        }

        /// <summary>
        /// Sets main and sub category together; ToolTypeToCategory passes the numeric pairs.
        /// </summary>
        private void SetCategory(int mainTypeNo, int subTypeNo)
        {
            ToolCategory = mainTypeNo;
            ToolSubcategory = subTypeNo;
        }

        /// <summary>外部入力に対しての有効な文字列データを取得する</summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string StrToMcValidStr(string src)
        {
            // Replaces each character outside ASCII letters, digits and the range .-/ (which spans
            // '.' and '/') with '-', so "AB_12 x" becomes "AB-12-x".
            return src.ReplaceByRegex("[^a-zA-Z0-9.-/]", "-");
        }

        /// <summary>
        /// Builds the logger record that FromDwhTool reads back. CutDist goes out as ProcessLength,
        /// and the four cut-force figures pass through ToBetweenForCutForce; ProcessingLength,
        /// ProcessingTime, WorkNum and the text fields such as Maker are not set.
        /// </summary>
        public LoggerTool ToDwhTool()
        {
            return new LoggerTool
            {
                ToolNo = No.ToString(),
                ToolCategory = ToolCategory,
                ToolSubCategory = ToolSubcategory,
                CutterCount = CutterCount,
                Dia = Dia,
                Maker = Tool_ChipMaker,
                ModelNo = ModelNo1,
                Substrate = Substrate,
                ProcessType = ProcessType,
                NoseR = EdgeR,
                HeadType = ToolHeadType,
                AngleHeadEnabled = AngleHeadEnabled,
                LifeTime = LifeTime,
                LifeCount = LifeCount,
                CutterHeadMaker = CutterHeadMaker,
                CutterHeadNum = CutterHeadNum,
                HolderNum = HolderNum,
                ArborNum = ArborNum,
                ConnectionArborDia = ConnectionArborDia,
                ToolName = Name,
                ToolLength = Length,
                ProcessLength = CutDist,
                ProcessTime = SumProcessTime,
                CutForceIntegralValue = ToBetweenForCutForce(CutForceIntegralValue),
                LifeCutForceSum = ToBetweenForCutForce(LifeCutForceSum),
                CutForceDistanceIntegralValue = ToBetweenForCutForce(CutForceDistanceIntegralValue),
                LifeCutForceDistSum = ToBetweenForCutForce(LifeCutForceDistSum),
                IsHNo = IsH,
                ToolLifeMacroNo = ToolLifeMacroNo.Value,
                ToolLifeResetMacroNo = ToolLifeResetMacroNo.Value
            };
        }

        /// <summary>
        /// Starts from NoToStr. A valid number is followed by a newline or ':' and then the name,
        /// so No 5 named X gives NoToStr's text followed by ":X"; for InvalidNo the result is
        /// NoToStr's text alone.
        /// </summary>
        public string ToName(bool multiLine = false, bool isH = false)
        {
            string ret = NoToStr(No, isH);
            if (No != InvalidNo)
            {
                ret += multiLine ? "\n" : ":";
                ret += Name;
            }

            return ret;
        }

        /// <summary>
        /// Returns empty for InvalidNo. Otherwise it joins the number with splitStr, and when a
        /// name exists, also the name and ResStr(24) followed by the diameter; unlike ToName, it
        /// uses the tool's own IsH flag.
        /// </summary>
        public string ToolNoStrWithToolDia(string splitStr)
        {
            if (No == InvalidNo) return "";
            var values = new List<string>();
            values.Add(NoToStr(No, IsH));
            if (!Name.IsNullOrEmpty())
            {
                values.Add(Name);
                values.Add(ResStr(24) + Dia);
            }

            return values.JoinStr(splitStr);
        }

        /// <summary>
        /// Zeroes the five cumulative counters that CopyFromCloneValues copies; limits,
        /// LastUsedDate and AutoManageInfo are untouched, and the result is always true.
        /// </summary>
        public bool ToolReset()
        {
            CutForceIntegralValue = 0;
            CutDist = 0;
            WorkNum = 0;
            SumProcessTime = 0;
            CutForceDistanceIntegralValue = 0;
            return true;
        }

        /// <summary>
        /// Legacy migration from the free-text Type into category numbers. The pattern takes the
        /// leading run of word characters, so "EM(10)" yields EM and then category 3/10. A Type
        /// starting with a non-word character yields an empty group, and any unlisted prefix leaves
        /// the categories unchanged.
        /// </summary>
        private void ToolTypeToCategory()
        {
            if (Type.IsNullOrEmpty()) return;
            Regex rex = new Regex(@"(\w*)\(*");
            Match match = rex.Match(Type);
            if (!match.Success) return;
            if (match.Groups.Count <= 1) return;

            // Upper-casing lets lowercase types match too.
            switch (match.Groups[1].Value.ToUpper())
            {
                case "LT":
                case "BLTGT":
                    SetCategory(1, 1); // 外径
                    break;
                case "TIP":
                    // TIP depends on the current machine type from NcInfo: machining types get
                    // 4/12, and all others get 1/1.
                    if (NcInfo.GetMtType().IsMachining())
                    {
                        SetCategory(4, 12); // エンドミル
                    }
                    else
                    {
                        SetCategory(1, 1); // 外径
                    }
                    break;
                case "BLTTT":
                    SetCategory(1, 6); //刃物台
                    break;
                case "FM":
                    SetCategory(2, 8); // 正面フライス
                    break;
                case "EM":
                case "MILPL":
                case "MILPRQC":
                case "MILPRAP":
                case "BLTM":
                    SetCategory(3, 10); // ラジアスエンドミル
                    break;
                case "MILPRHC":
                    SetCategory(3, 11); // スクエアエンドミル
                    break;
                case "DR": //ドリル
                case "DRLTP":
                case "DRLCON": //EM Drill
                    SetCategory(4, 12); // エンドミル
                    break;
                case "GD":
                    SetCategory(4, 13); // 中ぐりバイト
                    break;
                case "CD": //センタードリル
                    SetCategory(4, 15); // センタードリル
                    break;
                case "RM":
                    SetCategory(5, 17); // リーマ
                    break;
                case "TAP":
                    SetCategory(6, 20); // タップ
                    break;
                case "BO":
                case "BLTB":
                    SetCategory(7, 22); // ボーリングヘッド
                    break;
                case "MC":
                    SetCategory(9, 28); // 面取り
                    break;
                case "SC":
                    SetCategory(9, 30); // シリーズカッター
                    break;
                case "ZC":
                    SetCategory(9, 29); // 座ぐり
                    break;
                case "SM":
                    SetCategory(9, 27); // サイドミル
                    break;
                case "OC":
                    SetCategory(9, 32); // スカート面取り
                    break;
                case "MULTT":
                case "MULTMT":
                    SetCategory(10, 39); //転用
                    break;
            }
        }

        /// <summary>Min/Maxの入力条件チェックを行う</summary>
        public override void Validate()
        {
            // ValidateValue clamps each numeric value into its range; EdgeR and ConnectionArborDia
            // reuse DiaRange.
            No = NoRange.ValidateValue(No);
            Dia = DiaRange.ValidateValue(Dia);
            CutterCount = CutterCountRange.ValidateValue(CutterCount);
            Length = LengthRange.ValidateValue(Length);
            EdgeR = DiaRange.ValidateValue(EdgeR);
            ConnectionArborDia = DiaRange.ValidateValue(ConnectionArborDia);

            // Model and holder numbers are converted to half-width characters with StrConv (locale
            // 0). The conversions run in order inside one block, so a failure part-way leaves
            // earlier fields converted and later ones as they were.
            Skin.ExceptionIgnore(() =>
            {
                ModelNo1 = StrConv(ModelNo1, VbStrConv.Narrow, 0);
                CutterHeadNum = StrConv(CutterHeadNum, VbStrConv.Narrow, 0);
                HolderNum = StrConv(HolderNum, VbStrConv.Narrow, 0);
                ArborNum = StrConv(ArborNum, VbStrConv.Narrow, 0);
            });
        }

        /// <summary>
        /// ToolBaseクラスをToolクラスに変換する
        /// </summary>
        public static Tool FromToolBase(ToolBase addTool)
        {
            // The constructor seeds AddInfoValue before the copy, and a Tool argument takes the
            // Tool-specific path in CopyPropertiesFrom.
            var t = new Tool();
            t.CopyPropertiesFrom(addTool);
            return t;
        }
    }
}
