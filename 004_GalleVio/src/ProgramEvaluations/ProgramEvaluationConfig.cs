/*
 * Stores the scoring setup for program evaluations and maps it to and from an Ini file. The setup
 * has three parts: a list of scored items, a feature sub-config and per-category weights. Reading
 * and writing both go through a flow rebuilt on every access. First the item list is rebuilt from
 * a "Modes" value, then each item reads or writes its own section keyed by its position, then the
 * feature config and weight dictionary follow, and empty weights are filled with an equal default.
 * CreateDefault builds a starting configuration from either a machine builder (with one extra item
 * when isFanuc is set) or a welder builder, then sets four fixed category weights.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.ProgramEvaluations
{
    /// <summary>
    /// プログラム評価の設定。
    /// </summary>
    public class ProgramEvaluationConfig : ConfigBase
    {
        /// <summary>
        /// 評価の設定項目。
        /// </summary>
        public List<ProgramEvaluationConfigItem> Items { get; } = new List<ProgramEvaluationConfigItem>();
        
        /// <summary>
        /// 機能の設定。
        /// </summary>
        public ProgramEvaluationFeatureConfig Feature { get; } = new ProgramEvaluationFeatureConfig();

        /// <summary>
        /// カテゴリ毎の重み。
        /// </summary>
        public Dictionary<ProgramEvaluationCategory, double> Weights { get; set; } = new Dictionary<ProgramEvaluationCategory, double>();
        
        /// <summary>
        /// Iniでデータ構造を表現するフロー。
        /// </summary>
        private IniFlow<ProgramEvaluationConfig> Flow
        {
            get
            {
                // The flow is created anew on each get and bound to this instance, so ReadInner
                // and WriteInner each run a fresh sequence of steps. The steps are registered in
                // order, and that order matters: the per-item sections can only be bound once the
                // item list exists.
                var ret = new IniFlow<ProgramEvaluationConfig>(this);
                ret.AddRead(() =>
                {
                    // Reading starts from "Modes", an ordered list of ProgramEvaluationMode values
                    // that decides how many items exist and of which kind. A missing key falls
                    // back to an empty list, which leaves Items empty.
                    var modes = ret.Ini.GetValue("Modes", new List<ProgramEvaluationMode>());
                    // Clearing first makes a second read replace the list instead of appending to
                    // it. Each mode's CreateConfig yields a fresh item whose own settings are
                    // filled in by the later per-item step.
                    Items.Clear();
                    Items.AddRange(modes.Select(x => x.CreateConfig()));
                });
                ret.AddWrite(() =>
                {
                    // On write, the Mode of every item is saved in list order. That is the same
                    // order the per-item sections use, so a later read pairs each re-created item
                    // with the section written for it.
                    ret.Ini.SetValue("Modes", Items.ToList(x => x.Mode));
                });
                ret.AddAction(() =>
                {
                    // The loop is handed to AddAction rather than run while the flow is built. It
                    // therefore sees Items as they stand when the flow executes, which on read is
                    // after the Modes step has rebuilt them. Each item is bound to a section named
                    // "Items" followed by its position from AndIndex.
                    foreach (var (i, p) in Items.AndIndex())
                    {
                        ret.AddConfig(i, $"Items{p}");
                    }
                });
                // The feature sub-config and the weight dictionary are registered after the items,
                // under "Feature" and "Weights".
                ret.AddChildConfig(Feature, "Feature");
                ret.AddDictionary(Weights, "Weights");
                ret.AddAction(() =>
                {
                    // This runs after the Weights step, so a file without weights ends up with
                    // every category returned by GetAll at the equal weight 0.25. Weights that are
                    // read and non-empty are kept as they are.
                    if (Weights.IsNullOrEmpty())
                    {
                        // ToDictionary builds a new dictionary and replaces the Weights reference
                        // rather than filling the existing one.
                        Weights = ProgramEvaluationCategoryMixIn.GetAll().ToDictionary(x => x, _ => 0.25);
                    }
                });
                // The flow is returned without being run; ReadInner and WriteInner run it through
                // Read or Write.
                return ret;
            }
        }

        /// <summary>
        /// Both overrides take a fresh flow from the Flow getter and return its bool result;
        /// WriteInner passes its all flag straight through.
        /// </summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        /// <summary>
        /// Indexes Items directly, so an index outside 0 to Count-1 throws the List's
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ProgramEvaluationConfigItem this[int index] => Items[index];

        /// <summary>
        /// 指定した工作機械に応じたデフォルトの設定を作る。
        /// </summary>
        /// <param name="majorType"></param>
        /// <param name="isFanuc"></param>
        /// <returns></returns>
        public static ProgramEvaluationConfig CreateDefault(MachineMajorType majorType, bool isFanuc)
        {
            //加重平均でつかう、全体の重み。
            var config = majorType.Switch()
                .Case<ProgramEvaluationConfig>(MachineMajorType.Machine, CreateDefaultForMc(isFanuc))
                .Case(MachineMajorType.ArcWelder, CreateDefaultForWelder)
                .Default(new ProgramEvaluationConfig());
            // The Switch picks the builder by majorType: Machine uses the machine items, ArcWelder
            // the welder items, and any other type gets an empty config.
            // CreateDefaultForMc(isFanuc) is evaluated as an argument before the Switch runs,
            // whatever majorType is, while the welder builder is passed as a method group.
            // Clearing then drops any weights the chosen config holds before the fixed values
            // below are set.
            config.Weights.Clear();
            // The four category weights add up to 1.0 (0.5 + 0.2 + 0.2 + 0.1), so cycle time
            // carries half the total. For example, a cycle-time score of 80 contributes 0.5 * 80 =
            // 40.
            config.Weights[ProgramEvaluationCategory.CycleTime] = 0.5;
            config.Weights[ProgramEvaluationCategory.Prg] = 0.2;
            config.Weights[ProgramEvaluationCategory.Feature] = 0.2;
            config.Weights[ProgramEvaluationCategory.Comment] = 0.1;
            return config;
        }
        
        /// <summary>
        /// MCの場合のデフォルトを作る。
        /// </summary>
        /// <param name="isFanuc"></param>
        /// <returns></returns>
        static ProgramEvaluationConfig CreateDefaultForMc(bool isFanuc)
        {
            // Items are added in a fixed order, which is also the order they are written under
            // "Items" plus index. Within each category the item weights sum as follows: cycle time
            // 0.5 + 0.5 = 1.0, Prg 1, and Comment 0.3 + 0.1 + 0.2 + 0.2 + 0.2 = 1.0. Feature sums
            // to 0.4 + 0.3 + 0.2 = 0.9 and reaches 1.0 only when the isFanuc item adds 0.1.
            var c = new ProgramEvaluationConfig();

            // The score falls by 400 points per unit of ToolPotentialRate: a rate of 0.05 gives
            // 100 - 20 = 80, and 0.25 already gives 0. The Detail uses the Per and minute
            // placeholders with formats such as :0.0. The fixed Guid gives the item the same Id
            // every time defaults are built.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("69EABDCB-F5D6-4E25-A2B3-B1620082D820"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||切削条件||", "Cutting Condition"),
                Keywords = {
                    new LanguageSet<string>("||工具改善ポテンシャル率||", "Tool improvement potential rate"),
                },
                ScoreExpression = "100 - {ToolPotentialRate} * 400",
                Detail = new LanguageSet<string>("||工具改善ポテンシャル率 : {ToolPotentialPer:0.0}[%]    工具改善ポテンシャル : {ToolPotential:0.000}[min]||", "Tool improvement potential rate : {ToolPotentialPer:0.0}[%]    Tool improvement potential : {ToolPotential:0.0}[min]"),
                Weight = 0.5,
            });
            // The rate is scaled to percent, so a MaximumProcessTimeRate of 0.8 scores 80.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("DFA1580A-7BB5-49B6-8CFA-8AEA9A495A2E"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||最大連続自動時間||", "Maximum process time"),
                Keywords = {
                    new LanguageSet<string>("||最大連続自動時間率||", "Maximum process time rate"),
                },
                ScoreExpression = "{MaximumProcessTimeRate} * 100",
                Detail = new LanguageSet<string>("||最大連続自動時間率 : {MaximumProcessTimePer:0.0}[%]||", "Maximum process time rate : {MaximumProcessTimePer:0.0}[%]"),
                Weight = 0.5,
            });
            // Up to one M0/M1 per hour scores 100. Above that, each extra stop per hour costs 30,
            // so 2.5 per hour scores 100 - 1.5 * 30 = 55 and about 4.3 per hour reaches 0.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("3F9521A6-13ED-431B-9B10-419733908F4F"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||M0、M1指令数||", "M0, M1 Count"),
                Keywords = {
                    new LanguageSet<string>("||単位時間当たりM0、M1指令数||", "Number of M0 and M1 operation per hour"),
                },
                ScoreExpression = "If[{PauseCountPerHour}>1, 100 - ({PauseCountPerHour} - 1) * 30, 100]",
                Detail = new LanguageSet<string>("||" + "||M0、M1指令数||" + " : {PauseCountPerHour:0.0}[回/h]||", "M0, M1 Count" + " : {PauseCountPerHour:0.0}[times/h]"),
                Weight = 1,
            });
            // The registration rate is scaled to percent, so 0.6 scores 60.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("17987B27-978D-41E7-825A-049F995CEBA6"),
                Category = ProgramEvaluationCategory.Feature,
                Summary = new LanguageSet<string>("||工具登録||", "Tool registration"),
                Keywords = {
                    new LanguageSet<string>("||工具登録率||", "Tool registration rate"),
                },
                ScoreExpression = "{ToolRegistrationRate} * 100",
                Detail = new LanguageSet<string>("||工具登録率 : {ToolRegistrationPer:0.0}[%]||", "Tool registration rate : {ToolRegistrationPer:0.0}[%]"),
                Weight = 0.4,
            });
            // All-or-nothing: one or more applications score 100 and none scores 0, while the
            // Detail still shows the raw count.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("8903BFC5-9C93-4173-B785-8831409521AB"),
                Category = ProgramEvaluationCategory.Feature,
                Summary = new LanguageSet<string>("||切削抵抗一定化||", "Cutting force stabilized"),
                Keywords = {
                    new LanguageSet<string>("||切削抵抗一定化　適用有無||", "Application of cutting force stabilized"),
                },
                ScoreExpression = "If[{LoadEqualizeCount}>=1, 100, 0]",
                Detail = new LanguageSet<string>("||切削抵抗一定化適用回数 : {LoadEqualizeCount}[回]||", "Cutting force stabilized count : {LoadEqualizeCount}[times]"),
                Weight = 0.3,
            });
            // The same all-or-nothing rule as the previous item, applied to ChipFragPrgCount.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("C29922B5-1FF4-4FA9-8F13-D8A61EC7854A"),
                Category = ProgramEvaluationCategory.Feature,
                Summary = new LanguageSet<string>("||切屑分断制御||", "Cut chips into pieces"),
                Keywords = {
                    new LanguageSet<string>("||切屑分断制御　適用有無||", "Application of cut chips into pieces"),
                },
                ScoreExpression = "If[{ChipFragPrgCount}>=1, 100, 0]",
                Detail = new LanguageSet<string>("||切屑分断適用回数 : {ChipFragPrgCount}[回]||", "Cut chips into pieces count : {ChipFragPrgCount}[times]"),
                Weight = 0.2,
            });
            // Only the isFanuc case gets this item. It scores 100 when ProcessEndSendMacroEnabled
            // is true and 0 otherwise, and its Detail uses separate Jp and En string placeholders
            // for the state.
            if (isFanuc)
            {
                c.Items.Add(new ProgramEvaluationConfigItemOfInfo
                {
                    Id = new Guid("B7D6FD4E-E2AA-4D10-B25F-3E1BE9F015B6"),
                    Category = ProgramEvaluationCategory.Feature,
                    Summary = new LanguageSet<string>("||マクロ変数値取得(※FANUCのみ)||", "Macro variable acquisition(FANUC only)"),
                    Keywords = {
                        new LanguageSet<string>("||マクロ変数値取得||", "Macro variable acquisition"),
                    },
                    ScoreExpression = "If[{ProcessEndSendMacroEnabled}, 100, 0]",
                    Detail = new LanguageSet<string>("||工程完了時マクロ送信 : {ProcessEndSendMacroEnabledStrJp}||", "Macro variable acquisition : {ProcessEndSendMacroEnabledStrEn}"),
                    Weight = 0.1,
                });
            }
            // An empty PartNum ('' in the expression language) scores 0 and any non-empty value
            // scores 100. The PartsName and Material items below apply the same test.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("C94AE4F3-EC0D-475A-9E2A-3812059FCF87"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||品番コメント||", "Parts No. comment"),
                Keywords = {
                    new LanguageSet<string>("||品番コメント　有無||", "Parts No. comment Exists"),
                },
                ScoreExpression = "If[{PartNum}='', 0, 100]",
                Detail = new LanguageSet<string>("||品番コメント : {HasPartNumCommentStrJp}    品番 : {PartNum}||", "Parts No. comment : {HasPartNumCommentStrEn}   Parts No. : {PartNum}"),
                Weight = 0.3,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("41FD2EE1-726A-4629-85C6-932E995341CE"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||品名コメント||", "Parts Name comment"),
                Keywords = {
                    new LanguageSet<string>("||品名コメント　有無||", "Parts Name comment Exists"),
                },
                ScoreExpression = "If[{PartsName}='', 0, 100]",
                Detail = new LanguageSet<string>("||品名コメント : {HasPartNameCommentStrJp}   品名 : {PartsName}||", "Parts Name comment : {HasPartNameCommentStrEn}   Parts Name : {PartsName}"),
                Weight = 0.1,
            });
            // Unlike its neighbours, this item tests the HasProcessComment flag instead of
            // comparing a text value with ''.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("A207742C-10BC-4A7F-8E10-966794A96D42"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||工程名コメント||", "Process Name comment"),
                Keywords = {
                    new LanguageSet<string>("||工程名コメント　有無||", "Process Name comment Exists"),
                },
                ScoreExpression = "If[{HasProcessComment}, 100, 0]",
                Detail = new LanguageSet<string>("||工程名コメント : {HasProcessCommentStrJp}   工程名 : {ProcessName}||", "Process Name comment : {HasProcessCommentStrEn}   Process Name : {ProcessName}"),
                Weight = 0.2,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("53D616B3-0C30-4F6D-990B-C9728AB13CFA"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||材質コメント||", "Material comment"),
                Keywords = {
                    new LanguageSet<string>("||材質コメント　有無||", "Material comment Exists"),
                },
                ScoreExpression = "If[{Material}='', 0, 100]",
                Detail = new LanguageSet<string>("||材質コメント : {HasMaterialCommentStrJp}   材質 : {Material}||", "Material comment : {HasMaterialCommentStrEn}   Material : {Material}"),
                Weight = 0.2,
            });
            // The rate is scaled to percent, so 0.75 scores 75. The Detail spans three lines
            // separated by \n: the percent, the entered count and the pause count.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("7C4C7D68-C78C-4396-95A4-8A2B483EC2B9"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||停止要因コメント||", "Pause Reason comment"),
                Keywords = {
                    new LanguageSet<string>("||停止要因コメント入力率||", "Pause Reason comments used rate"),
                },
                ScoreExpression = "{PauseReasonsEnteredRate} * 100",
                Detail = new LanguageSet<string>("||停止要因コメント入力率 : {PauseReasonsEnteredPer:0.0}[%]\n停止要因コメント入力個数 : {PauseReasonsEnteredCount}\n停止回数 : {PauseOperationCount}||", "Pause Reason comments used rate : {PauseReasonsEnteredPer:0.0}[%]\nComments count: {PauseReasonsEnteredCount}\nPause count : {PauseOperationCount}"),
                Weight = 0.2,
            });

            // The items carry only their in-category weights here; CreateDefault sets the category
            // weights afterwards.
            return c;
        }

        /// <summary>
        /// 溶接機の場合のデフォルトを作る。
        /// </summary>
        /// <returns></returns>
        static ProgramEvaluationConfig CreateDefaultForWelder()
        {
            // Welder item weights again sum to 1.0 per fixed category. Cycle time is 0.5 + 0.05 +
            // 0.15 + 0.15 + 0.15 + 0, Prg is 0.03 + 0.35 + 0.2 + 0.2 + 0.2 + 0.02, and Comment is
            // 0.6 + 0.02 + 0.12 + 0.12 + 0.02 + 0 + 0.12. The Feature items come from the feature
            // loop and carry whatever weight each feature supplies.
            var c = new ProgramEvaluationConfig();

            // PotentialWeldingPer is a percentage and the slope is 3 points per percent, so 10
            // scores 70 and about 33.4 reaches 0.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("3F576CF7-2EF0-4AAC-84E1-3F007DD03A15"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||溶接条件改善率||", "Welding potential rate"),
                Keywords = {
                    new LanguageSet<string>("||溶接条件改善率||", "Welding potential rate"),
                },
                ScoreExpression = "100 - ({PotentialWeldingPer} * 3)",
                Detail = new LanguageSet<string>("||総溶接時間 : {WeldingMinutes:0.0}[min]\nポテンシャル溶接時間 : {PotentialWelding:0.0}[min]\n溶接条件改善率 : {PotentialWeldingPer:0.0}[%]||", "Welding time : {WeldingMinutes:0.0}[min]\nWelding potential time : {PotentialWelding:0.0}[min]\nWelding potential rate : {PotentialWeldingPer:0.0}[%]"),
                Weight = 0.5,
            });
            // Each planned stop costs 20 points: 2 stops score 60 and 5 stops score 0.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("FF8526F5-B15C-4458-9665-E86E314C0314"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||計画停止回数||", "Stop Count"),
                Keywords = {
                    new LanguageSet<string>("||計画停止回数||", "Stop Count"),
                },
                ScoreExpression = "100 - {PlanStopCount} * 20",
                Detail = new LanguageSet<string>("||計画停止回数 : {PlanStopCount}[回]||", "Stop Count : {PlanStopCount}[times]"),
                Weight = 0.05,
            });
            // The Detail is assembled from a list: one time-rate line for each number from
            // 1.To(4), then the potential line, all joined with \n. The Jp and En texts are built
            // from two matching lists, taking x.Jp and x.En. Doubled braces inside the
            // interpolated strings leave single-brace placeholders such as {AirCutTimePer1:0.0} in
            // the result.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("E70F8E2E-6941-41E3-9D46-0F19C4335D47"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||エアカット改善率||", "Aircut"),
                Keywords = {
                    new LanguageSet<string>("||エアカット改善率||", "Aircut"),
                },
                ScoreExpression = "100 - {PotentialAirCutRate} * 400",
                Detail = new LanguageSet<string>(
                    new List<LanguageSet<string>>(1.To(4).ToList(no => new LanguageSet<string>($"||エアカットF{no}時間比率 : {{AirCutTimePer{no}:0.0}}[%] ({{AirCutMinutes{no}:0.0}}[min])||", $"Aircut F{no} Time Rate : {{AirCutTimePer{no}:0.0}}[%] ({{AirCutMinutes{no}:0.0}}[min])")))
                    {
                        // The collection initializer adds this line after the items passed to the
                        // constructor, so the potential line always comes last.
                        new LanguageSet<string>("||エアカット改善率 : {PotentialAirCutPer:0.0}[%]||", "Aircut potential : {PotentialAirCutPer:0.0}[%]")
                    }.JoinStr("\n", x => x.Jp),
                    new List<LanguageSet<string>>(1.To(4).ToList(no => new LanguageSet<string>($"||エアカットF{no}時間比率 : {{AirCutTimePer{no}:0.0}}[%] ({{AirCutMinutes{no}:0.0}}[min])||", $"Aircut F{no} Time Rate : {{AirCutTimePer{no}:0.0}}[%] ({{AirCutMinutes{no}:0.0}}[min])")))
                    {
                        // This must stay in step with the line added to the Jp list so both
                        // languages show the same rows in the same order.
                        new LanguageSet<string>("||エアカット改善率 : {PotentialAirCutPer:0.0}[%]||", "Aircut potential : {PotentialAirCutPer:0.0}[%]")
                    }.JoinStr("\n", x => x.En)),
                Weight = 0.15,
            });
            // The score uses the search potential rate with the same 400-per-unit slope: 0.05
            // scores 80. The Detail lists four speed bands, then the potential line, in the same
            // order in both languages.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("138C2CF1-A452-4722-A154-3BB1FF8122E5"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||サーチ改善率||", "Search"),
                Keywords = {
                    new LanguageSet<string>("||サーチ改善率||", "Search"),
                },
                ScoreExpression = "100 - {PotentialSearch40Rate} * 400",
                Detail = new LanguageSet<string>(
                    new List<LanguageSet<string>>
                    {
                        new LanguageSet<string>("||サーチ0以上20未満 時間比率 : {Search0To20TimePer:0.0}[%] ({Search0To20Minutes:0.0}[min])||", "Search 0 to 20 : {Search0To20TimePer:0.0}[%] ({Search0To20Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ20以上40未満 時間比率 : {Search20To40TimePer:0.0}[%] ({Search20To40Minutes:0.0}[min])||", "Search 20 to 40 : {Search20To40TimePer:0.0}[%] ({Search20To40Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ40以上60未満 時間比率 : {Search40To60TimePer:0.0}[%] ({Search40To60Minutes:0.0}[min])||", "Search 40 to 60 : {Search40To60TimePer:0.0}[%] ({Search40To60Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ60以上 時間比率 : {Search60TimePer:0.0}[%] ({Search60Minutes:0.0}[min])||", "Search 60 - : {Search60TimePer:0.0}[%] ({Search60Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ改善率 : {PotentialSearch40Per:0.0}[%]||", "Search potential : {PotentialSearch40Per:0.0}[%]"),
                    }.JoinStr("\n", x => x.Jp),
                    new List<LanguageSet<string>>
                    {
                        new LanguageSet<string>("||サーチ0以上20未満 時間比率 : {Search0To20TimePer:0.0}[%] ({Search0To20Minutes:0.0}[min])||", "Search 0 to 20 : {Search0To20TimePer:0.0}[%] ({Search0To20Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ20以上40未満 時間比率 : {Search20To40TimePer:0.0}[%] ({Search20To40Minutes:0.0}[min])||", "Search 20 to 40 : {Search20To40TimePer:0.0}[%] ({Search20To40Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ40以上60未満 時間比率 : {Search40To60TimePer:0.0}[%] ({Search40To60Minutes:0.0}[min])||", "Search 40 to 60 : {Search40To60TimePer:0.0}[%] ({Search40To60Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ60以上 時間比率 : {Search60TimePer:0.0}[%] ({Search60Minutes:0.0}[min])||", "Search 60 - : {Search60TimePer:0.0}[%] ({Search60Minutes:0.0}[min])"),
                        new LanguageSet<string>("||サーチ改善率 : {PotentialSearch40Per:0.0}[%]||", "Search potential : {PotentialSearch40Per:0.0}[%]"),
                    }.JoinStr("\n", x => x.En)),
                Weight = 0.15,
            });
            // The same 400-per-unit slope as the aircut and search items: a rate of 0.1 scores 60.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("85175260-7433-46FC-8F02-AE27E6248210"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||ポジショナ並列改善率||", "Positioner parallel"),
                Keywords = {
                    new LanguageSet<string>("||ポジショナ並列改善率||", "Positioner parallel"),
                },
                ScoreExpression = "100 - {PotentialPositionerParallelRate} * 400",
                Detail = new LanguageSet<string>("||ポジショナ並列改善率 : {PotentialPositionerParallelPer:0.0}[%]||", "Positioner parallel rate : {PotentialPositionerParallelPer:0.0}[%]"),
                Weight = 0.15,
            });
            // The same rule as the machine item of the same name. Its weight of 0 keeps it
            // evaluated and shown while giving it no share of the cycle-time weighting.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("02FE8DB7-5EA6-4568-8FD3-5E639FC8A22C"),
                Category = ProgramEvaluationCategory.CycleTime,
                Summary = new LanguageSet<string>("||最大連続自動時間||", "Maximum process time"),
                Keywords = {
                    new LanguageSet<string>("||最大連続自動時間率||", "Maximum process time rate"),
                },
                ScoreExpression = "{MaximumProcessTimeRate} * 100",
                Detail = new LanguageSet<string>("||最大連続自動時間率 : {MaximumProcessTimePer:0.0}[%]||", "Maximum process time rate : {MaximumProcessTimePer:0.0}[%]"),
                Weight = 0,
            });
            // Up to 50 used conditions keeps the score at 100. Above that, ToInt of the excess
            // divided by 4 sets how many times 100 / 3 is subtracted: 58 used gives Max[8, 0] / 4
            // = 2, so the score is 100 - 2 * (100 / 3).
            c.Items.Add(new ProgramEvaluationConfigItemOfWeldingConditionCount
            {
                Id = new Guid("293142F4-0322-4A16-97DF-4E8D953D6B94"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||溶接命令数||", "Welding Condition Count"),
                ScoreExpression = "100 - ToInt[Max[({UsedCount} - 50), 0] / 4] * (100 / 3)",
                Detail = new LanguageSet<string>("||溶接命令の個数 : {Count}\n使用された溶接命令の個数 : {UsedCount}||", "Welding Condition Count : {Count}\nUsed Welding Condition Count : {UsedCount}"),
                Weight = 0.03,
            });
            // The templates refer to the job-count configs in Items by position, so Count0 and
            // RowStrs0 belong to the first and only config here. No uses scores 100 and each use
            // costs 6 of 35: 2 uses give (35 - 12) / 35 * 100.
            c.Items.Add(new ProgramEvaluationConfigItemOfJobCount
            {
                Id = new Guid("D7EF9899-EE03-48F2-B5D0-305E6C628DD4"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||B角 危険姿勢||", "B angle danger position"),
                Keywords = {
                    new LanguageSet<string>("||B -90.00||"),
                },
                Items =
                {
                    new ProgramEvaluationJobCountConfig("|| B -90.00||")
                    {
                        // Both flags are set on this pattern; the speed patterns below set
                        // IsExcludeKomMics with CanCalcTime instead.
                        IsExcludeKomMics = true,
                        IncludesEndRowPoint = true,
                    },
                },
                Detail = new LanguageSet<string>("||B角 危険姿勢の使用箇所 : {Count0}   {RowStrs0}||", "B angle danger position : {Count0}   {RowStrs0}"),
                ScoreExpression = "(35 - {Count0} * 6) / 35 * 100",
                Weight = 0.35,
            });
            // This item is built in steps rather than in one initializer because its keywords,
            // job-count configs and Detail lines are generated per speed number in the loop below.
            var eachAxis = new ProgramEvaluationConfigItemOfJobCount
            {
                Id = new Guid("AB1B9D0D-8DFE-4A4C-985D-5D3A4F9570FD"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||各軸F速度指令数||", "F Speed Count for each axis"),
                Keywords =
                {
                    new LanguageSet<string>("||各軸||"),
                },
            };
            var eachAxisDetails = new List<LanguageSet<string>>();
            // For each speed number from 1.To(4), AndIndex supplies the position used as the
            // placeholder suffix. The score expression reads Time0, Time1 and Time2 from those
            // suffixes.
            foreach (var (no, index) in 1.To(4).AndIndex())
            {
                eachAxis.Keywords.Add(new LanguageSet<string>($"||速度 F{no}||"));
                // Doubled braces leave literal placeholders such as {Time0:0.0} in the text for
                // later substitution.
                var detail = new LanguageSet<string>($"||速度F{no}の使用時間 : {{Time{index}:0.0}}[min]||", $"Speed F{no} Time : {{Time{index}:0.0}}[min]");
                // Only speeds other than 4 get their RowStrs listed, matching the score, which
                // charges only Time0 to Time2.
                if (no != 4)
                {
                    detail = new LanguageSet<string>(detail.Jp + $"   {{RowStrs{index}}}", detail.En + $"   {{RowStrs{index}}}");
                }
                eachAxisDetails.Add(detail);
                // One job-count config is added per speed number, in the same order as the Detail
                // lines, so its position matches the index in the placeholders.
                eachAxis.Items.Add(new ProgramEvaluationJobCountConfig($"||各軸 .* 速度 F{no} ||")
                {
                    IsExcludeKomMics = true,
                    CanCalcTime = true,
                });
            }
            // The per-speed lines are joined with \n into one template per language.
            eachAxis.Detail = new LanguageSet<string>(eachAxisDetails.JoinStr("\n", x => x.Jp), eachAxisDetails.JoinStr("\n", x => x.En));
            // The score deducts each share of total time with its own factor. With Time 10, Time0
            // 0.5, Time1 1 and Time2 2 it is 100 - 15 - 20 - 20 = 45. A Time of 0 or less scores
            // 100, which also avoids dividing by zero.
            eachAxis.ScoreExpression = "If[{Time}<=0, 100, 100 - {Time0}/{Time}*300 - {Time1}/{Time}*200 - {Time2}/{Time}*100]";
            eachAxis.Weight = 0.2;
            c.Items.Add(eachAxis);
            // Built the same way as eachAxis but around a different leading keyword and pattern.
            // Its Detail, score expression and weight of 0.2 are identical.
            var linear = new ProgramEvaluationConfigItemOfJobCount
            {
                Id = new Guid("2A8A9941-F130-4DF0-9D4B-860A9F1C1775"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||直線F速度指令数||", "F Speed Count for each axis"),
                Keywords =
                {
                    new LanguageSet<string>("||直線||"),
                },
            };
            var linearDetails = new List<LanguageSet<string>>();
            foreach (var (no, index) in 1.To(4).AndIndex())
            {
                linear.Keywords.Add(new LanguageSet<string>($"||速度 F{no}||"));
                var detail = new LanguageSet<string>($"||速度F{no}の使用時間 : {{Time{index}:0.0}}[min]||", $"Speed F{no} Time : {{Time{index}:0.0}}[min]");
                if (no != 4)
                {
                    detail = new LanguageSet<string>(detail.Jp + $"   {{RowStrs{index}}}", detail.En + $"   {{RowStrs{index}}}");
                }
                linearDetails.Add(detail);
                linear.Items.Add(new ProgramEvaluationJobCountConfig($"||直線 .* 速度 F{no} ||")
                {
                    IsExcludeKomMics = true,
                    CanCalcTime = true,
                });
            }
            linear.Detail = new LanguageSet<string>(linearDetails.JoinStr("\n", x => x.Jp), linearDetails.JoinStr("\n", x => x.En));
            linear.ScoreExpression = "If[{Time}<=0, 100, 100 - {Time0}/{Time}*300 - {Time1}/{Time}*200 - {Time2}/{Time}*100]";
            linear.Weight = 0.2;
            c.Items.Add(linear);
            // Both configs share one pattern with a captured number. Value1Min 40 and Value1Max
            // 39.99 split matches into Count0 (40 or more) and Count1 (up to 39.99). The score is
            // the share of Count0: counts of 3 and 1 give 75, and no matches give 100 through the
            // guard against dividing by zero.
            c.Items.Add(new ProgramEvaluationConfigItemOfJobCount
            {
                Id = new Guid("AACB9ED9-2615-4D49-B4E2-E905D6F27117"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||サーチ速度||", "Search Speed"),
                Keywords =
                {
                    new LanguageSet<string>("||ｻｰﾁ速度||"),
                },
                Items =
                {
                    new ProgramEvaluationJobCountConfig("||ｻｰﾁ速度 ([0-9\\.]+) ||")
                    {
                        Value1Min = 40,
                    },
                    new ProgramEvaluationJobCountConfig("||ｻｰﾁ速度 ([0-9\\.]+) ||")
                    {
                        Value1Max = 39.99,
                    },
                },
                Detail = new LanguageSet<string>("||サーチ速度(40以上)の使用箇所 : {Count0}\nサーチ速度(40未満)の使用箇所 : {Count1}   {RowStrs1}||", "Search Speed(40 or more) : {Count0}\nSearch Speed(less than 40) : {Count1}   {RowStrs1}"),
                ScoreExpression = "If[{Count0}+{Count1}<=0,100,100*{Count0}/({Count0}+{Count1})]",
                Weight = 0.2,
            });
            // The pattern is anchored with "^(" and closed with ") " around the alternative list
            // after RemoveWPipe. The score drops 50 per whole block of 50: 120 counted rows give
            // 100 - ToInt[2.4] * 50, which is 0 when ToInt drops the fraction.
            c.Items.Add(new ProgramEvaluationConfigItemOfJobCount
            {
                Id = new Guid("913FA6B0-273B-46DC-9818-3569EE60846C"),
                Category = ProgramEvaluationCategory.Prg,
                Summary = new LanguageSet<string>("||指令座標位置の整理||", "Organizing position"),
                Keywords =
                {
                    new LanguageSet<string>("||指令座標位置の整理||", "Organizing position"),
                },
                Items =
                {
                    new ProgramEvaluationJobCountConfig("^(" + "||直線|ＥＸ直線|円弧２|円弧３|ＥＸ円弧２|ＥＸ円弧３|ＥＸ各軸|各軸||".RemoveWPipe() + ") ")
                    {
                        IsUnorganizedOnly = true,
                    },
                },
                Detail = new LanguageSet<string>("||整理されていない個数 : {Count0}   {RowStrs0}||", "Unorganized count : {Count0}   {RowStrs0}"),
                ScoreExpression = "100 - ToInt[{Count0}/50]*50",
                Weight = 0.02,
            });
            //機能
            foreach (var item in ProgramEvaluationFeatureMixIn.GetAll())
            {
                // One item is created per feature from GetAll. Its Id comes from a fixed base Guid
                // offset by the feature's integer value and re-parsed from the "N" format, so
                // rebuilding defaults gives the same Id for the same feature.
                var featureItem = new ProgramEvaluationConfigItemOfJobCount
                {
                    Id = new Guid(new Guid("D1F93062-D5DB-4FDA-9929-C1245ABFDE4F").Offset(item.ToInt()).ToString("N")),
                    Category = ProgramEvaluationCategory.Feature,
                    Feature = item,
                    Summary = new LanguageSet<string>(item.Name("JP"), item.Name("EN")),
                };
                // Keywords, counting configs, Detail, score expression and weight all come from
                // the feature's own extension methods, so a feature's scoring is changed there
                // rather than in this loop.
                featureItem.Keywords.AddRange(item.PatternKeywords().ToList(x => new LanguageSet<string>(x)));
                featureItem.Items.AddRange(item.CreateJobCountConfigs());
                featureItem.Detail = item.Detail();
                featureItem.ScoreExpression = item.ScoreExpression();
                featureItem.Weight = item.Weight();
                c.Items.Add(featureItem);
            }
            // The Comment category starts here. The first two items test text against '' the way
            // the machine comment items do; the rest carry a Feature and score on a count.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("51879547-4B82-47A6-AF8F-EFAB8ABDBBC4"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||品名の登録 有無||", "Parts Name Exists"),
                ScoreExpression = "If[{PartsName}='', 0, 100]",
                Detail = new LanguageSet<string>("||品名 : {PartsName}||", "Parts Name : {PartsName}"),
                Weight = 0.6,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("11F75705-6F1C-4A5C-A9BF-EBDB731D74F0"),
                Category = ProgramEvaluationCategory.Comment,
                Summary = new LanguageSet<string>("||工程名の登録 有無||", "Process Name Exists"),
                ScoreExpression = "If[{ProcessName}='', 0, 100]",
                Detail = new LanguageSet<string>("||工程名 : {ProcessName}||", "Process Name : {ProcessName}"),
                Weight = 0.02,
            });
            // At least one wire-cut entry scores 100, otherwise 0. Cleaner, tip change and gas
            // check below follow the same rule, gas check with weight 0.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("A50E9E34-44A3-4E86-849A-9AAA4DCB6790"),
                Category = ProgramEvaluationCategory.Comment,
                Feature = ProgramEvaluationFeature.WireCut,
                Summary = new LanguageSet<string>("||ワイヤカット登録 有無||", "Wire Cut Exists"),
                Keywords = {
                    new LanguageSet<string>("||KOM-MICS 機能[WireCut]||"),
                },
                Detail = new LanguageSet<string>("||ワイヤカット : {WireCutCount}||", "Wire Cut : {WireCutCount}"),
                ScoreExpression = "If[{WireCutCount}>=1,100,0]",
                Weight = 0.12,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("794F17F2-4E45-44F6-B055-4FC3CF6246E7"),
                Category = ProgramEvaluationCategory.Comment,
                Feature = ProgramEvaluationFeature.Cleaner,
                Summary = new LanguageSet<string>("||ノズル清掃登録 有無||", "Cleaner Exists"),
                Keywords = {
                    new LanguageSet<string>("||KOM-MICS 機能[Cleaner]||"),
                },
                Detail = new LanguageSet<string>("||ノズル清掃 : {CleanerCount}||", "Cleaner : {CleanerCount}"),
                ScoreExpression = "If[{CleanerCount}>=1,100,0]",
                Weight = 0.12,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("AA7D4D47-5359-4256-B8B5-0B55DC38133A"),
                Category = ProgramEvaluationCategory.Comment,
                Feature = ProgramEvaluationFeature.ChipChange,
                Summary = new LanguageSet<string>("||チップ交換 登録 有無||", "Tip Change Exists"),
                Keywords = {
                    new LanguageSet<string>("||KOM-MICS 機能[TipChange]||"),
                },
                Detail = new LanguageSet<string>("||チップ交換 : {TipChangeCount}||", "Tip Change : {TipChangeCount}"),
                ScoreExpression = "If[{TipChangeCount}>=1,100,0]",
                Weight = 0.02,
            });
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("AAEDF31D-9DF8-4094-ADEA-67B1E10ACFEF"),
                Category = ProgramEvaluationCategory.Comment,
                Feature = ProgramEvaluationFeature.GasCheck,
                Summary = new LanguageSet<string>("||ガスチェック登録 有無||", "Gas Check Exists"),
                Keywords = {
                    new LanguageSet<string>("||KOM-MICS 機能[GasCheck]||"),
                },
                Detail = new LanguageSet<string>("||ガスチェック : {GasCheckCount}||", "Gas Check : {GasCheckCount}"),
                ScoreExpression = "If[{GasCheckCount}>=1,100,0]",
                Weight = 0,
            });
            // Unlike the presence checks above, retries score in proportion to their count:
            // RetryCount 3 gives 3 * 4 / 12 * 100 = 100, and 1 gives a third of that.
            c.Items.Add(new ProgramEvaluationConfigItemOfInfo
            {
                Id = new Guid("D08DE2DC-CB0A-4C9F-8F43-D6C4CCDF5E0D"),
                Category = ProgramEvaluationCategory.Comment,
                Feature = ProgramEvaluationFeature.InterruptRetry,
                Summary = new LanguageSet<string>("||リトライ登録 有無||", "Retry Exists"),
                Keywords = {
                    new LanguageSet<string>("||KOM-MICS 機能[Retry***]||"),
                },
                Detail = new LanguageSet<string>("||リトライ登録 : {RetryCount}||", "Retry : {RetryCount}"),
                ScoreExpression = "{RetryCount}*4 / 12 * 100",
                Weight = 0.12,
            });
            return c;
        }
    }
}
