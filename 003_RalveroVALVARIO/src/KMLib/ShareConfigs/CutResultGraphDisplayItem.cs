/*
 * Holds the display settings of one cut-result trend graph: the trend it shows, its sort order,
 * axis scaling limits, and a visibility flag and color for each of up to four series slots. The
 * constructor builds an IniFlow that reads and writes these settings to INI.
 * CreateGraphDisplayItems rebuilds the item list for a new set of trend infos and reuses matching
 * items. ApplyDefaultColor then gives palette colors to items that are neither shown nor have a
 * user-set color. Setting Color fills all four slots with shades from CreateColor, and Validate
 * keeps Min below Max inside the allowed ranges.
 */
namespace Ralvero.VALVARIO.KMLib.ShareConfigs {

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.Controls;
    using Ralvero.VALVARIO.KMLib.Enums;
    using Ralvero.VALVARIO.KMLib.Work;
    using System.Linq.Expressions;
    using System.Drawing;

    /// <summary>
    /// CutResultGraphDisplayItem
    /// </summary>
    public class CutResultGraphDisplayItem : ConfigBase {
        /// <summary>
        /// Number of slots in Visibles and Colors; the constructor, the Color setter and every slot
        /// loop use this count, so it also sets how many slot entries the flow reads and writes.
        /// </summary>
        public static int MaxMcsCount => 4;

        //config
        public CutResultTrendInfo TrendInfo { get; set; }
        /// <summary>
        /// Sort key: CreateGraphDisplayItems and ApplyDefaultColor order items ascending by it, and
        /// newly created items get int.MaxValue so they sort after existing ones.
        /// </summary>
        public int OrderNumber { get; set; }

        public bool IsAutoScale { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }

        public FixedList<bool> Visibles { get; }
        public FixedList<Color> Colors { get; set; }

        public bool IsColorSet { get; set; }

        private IniFlow<CutResultGraphDisplayItem> Flow { get; }

        public CutResultGraphDisplayItem() {
            Visibles = new List<bool>().To(it => it.Initialize(false, MaxMcsCount)).AsFixed();
            Colors = new List<Color>().To(it => it.Initialize(Color.Green, MaxMcsCount)).AsFixed();

            // Assigning Color runs the setter, which replaces the all-green slots with green and
            // its lighter and darker shades from CreateColor.
            Color = Color.Green;
            TrendInfo = new CutResultTrendInfo();

            // Each registered entry pairs a property with a default value; TrendInfo is handled as
            // a child config under the name DisplayType.
            Flow = new IniFlow<CutResultGraphDisplayItem>(this);
            var flow = Flow;

            flow.AddChildConfig(() => TrendInfo, "DisplayType");
            flow.Add(x => x.OrderNumber, 0);

            flow.Add(x => x.IsAutoScale, false);
            flow.Add(x => x.Min, 0d);
            flow.Add(x => x.Max, 0d);

            // The lambda captures the loop variable i; foreach gives each iteration its own i, so
            // every entry addresses its own slot.
            foreach (var i in Visibles.Indexes()) {
                flow.Add(x => x.Visibles[i], false);
            }
            foreach (var i in Colors.Indexes()) {
                flow.Add(x => x.Colors[i], Color.Green);
            }

            flow.Add(x => x.IsColorSet, false);
        }

        /// <summary>
        /// Returns one item per info, in OrderNumber order. An item from graphDisplayItems whose
        /// TrendInfo equals the info is reused and given the new info instance; otherwise a new
        /// auto-scaled blue item is made. Items that match none of the infos are left out.
        /// </summary>
        public static List<CutResultGraphDisplayItem> CreateGraphDisplayItems(List<CutResultGraphDisplayItem> graphDisplayItems, List<CutResultTrendInfo> infos) {
            var cacheItems = new List<CutResultGraphDisplayItem>();

            foreach (var info in infos) {
                var cacheItem = graphDisplayItems.FirstOrDefault(x => x.TrendInfo.Equals(info));

                if (cacheItem == null) {
                    //GUI表示にレイアウトされる前に表示項目が切り替わるケースを考慮
                    var item = new CutResultGraphDisplayItem {
                        TrendInfo = info,
                        IsAutoScale = true,
                        Color = Color.Blue,
                        OrderNumber = int.MaxValue
                    };
                    cacheItems.Add(item);
                } else {
                    cacheItem.TrendInfo = info;
                    cacheItems.Add(cacheItem);
                }
            }

            // OrderBy is stable, so new items, all at int.MaxValue, follow the reused ones in the
            // order of infos; e.g. reused orders 2 and 0 plus one new item give 0, 2, new.
            cacheItems = cacheItems.OrderBy(x => x.OrderNumber).ToList();

            return cacheItems;
        }

        protected override bool ReadInner(IniBase ini) {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all) {
            return Flow.Write(ini, all);
        }

        public CutResultGraphDisplayItem Clone() {
            var ret = new CutResultGraphDisplayItem {
                TrendInfo = TrendInfo,
                OrderNumber = OrderNumber,
                IsAutoScale = IsAutoScale,
                Min = Min,
                Max = Max,
                IsColorSet = IsColorSet
            };

            // Copies the slot values into the clone's own lists instead of sharing them; until
            // these loops run, the clone's colors are the constructor's green shades.
            foreach (var i in ret.Visibles.Indexes().ToList()) {
                ret.Visibles[i] = Visibles[i];
            }

            foreach (var i in ret.Colors.Indexes().ToList()) {
                ret.Colors[i] = Colors[i];
            }

            return ret;
        }

        /// <summary>
        /// Reads true if any slot is visible; writing sets every slot to the same value.
        /// </summary>
        public bool Visible {
            get { return Visibles.Any(x => x); }
            set {
                foreach (var i in Visibles.Indexes().ToList()) {
                    Visibles[i] = value;
                }
            }
        }
        /// <summary>
        /// Gets slot 0, which CreateColor keeps equal to the base color; setting it derives all
        /// four slots from the given base.
        /// </summary>
        public Color Color {
            get {
                return Colors.First();
            }
            set {
                for (var i = 0; i < MaxMcsCount; ++i) {
                    Colors[i] = CreateColor(value, i);
                }
            }
        }

        /// <summary>
        /// Index 0 is the base color, odd indexes blend toward white and even ones toward black,
        /// 0.4 per step: index 1 gives 0.4 white, 2 gives 0.4 black, 3 gives 0.8 white. The integer
        /// division happens before ToDbl.
        /// </summary>
        public static Color CreateColor(Color baseColor, int index) {
            if (index == 0) {
                return baseColor;
            } else if (index.IsOdd()) {
                //奇数番号：ベース色の明色
                return baseColor.Blend(Color.White, 0.4 * ((index + 1) / 2).ToDbl());
            } else {
                //偶数番号：ベース色の暗色
                return baseColor.Blend(Color.Black, 0.4 * (index / 2).ToDbl());
            }
        }

        /// <summary>
        /// A new range is built on each access; Min may go down to -10000000 for high-sampling data
        /// or trend types that support negative values, otherwise it starts at 0.
        /// </summary>
        public Range<double> MinRange {
            get {
                var range = Range.New(0d, 9999999d, 0.00001);
                if (TrendInfo.IsHighSamplingData || TrendInfo.TrendType.IsMinusSupport()) {
                    range.Min = -10000000d;
                }
                return range;
            }
        }

        public Range<double> MaxRange {
            get {
                // The lower bound sits one step (0.00001) above Min, so a validated Max lies
                // strictly above Min.
                return Range.New(Min + MinRange.Step.Value, 10000000d, MinRange.Step.Value);
            }
        }

        public override void Validate() {
            Min = MinRange.ValidateValue(Min);
            // Max is first pushed to Min + 1 when it is not above Min, e.g. Min 5 and Max 3 become
            // Min 5 and Max 6. Only then is Max checked against MaxRange, whose floor depends on
            // the Min already validated.
            if ((Min > Max) || Min.NearlyEquals(Max)) {
                Max = Min + 1;
            }
            Max = MaxRange.ValidateValue(Max);
        }

        protected override string DefaultFilePath {
            get { return ""; }
        }

        /// <summary>
        /// 表示対象のConfigプロパティを引数からコピーする
        /// </summary>
        /// <param name="src"></param>
        public void CopyConfigProp(CutResultGraphDisplayItem src) {
            // TrendInfo is not copied, so the item keeps its own trend; Colors becomes a new fixed
            // list built from src's colors instead of sharing src's list.
            OrderNumber = src.OrderNumber;
            Colors = src.Colors.ToList().AsFixed();
            IsColorSet = src.IsColorSet;
            IsAutoScale = src.IsAutoScale;
            Max = src.Max;
            Min = src.Min;
            // Only slot 0 takes src's combined visibility, true if any src slot is visible; the
            // other slots keep their current values.
            Visibles[0] = src.Visible;
        }

        /// <summary>
        /// In ApplyDefaultColor an item keeps its color when it is shown or its color was set
        /// explicitly.
        /// </summary>
        bool IsColorKeep {
            get {
                return Visible || IsColorSet;
            }
        }

        public static void ApplyDefaultColor(IEnumerable<CutResultGraphDisplayItem> items) {
            var localItems = items.OrderBy(x => x.OrderNumber).ToList();
            var countDic = new Dictionary<Color, IntCounter>();
            // Collects palette colors until the first repeat, checking at most 100 indexes, so
            // each distinct graph color gets one counter.
            foreach (var i in 100.Times()) {
                var color = GetDefaultSeriesColor(i);
                if (countDic.ContainsKey(color)) { break; }
                countDic.Add(color, new IntCounter());
            }

            // Counts palette colors already taken by items that keep their color; kept colors
            // outside the palette are not counted.
            foreach (var item in localItems) {
                IntCounter count;
                if (item.IsColorKeep && countDic.TryGetValue(item.Color, out count)) {
                    count.Up();
                }
            }

            foreach (var item in localItems) {
                if (item.IsColorKeep) { continue; }
                // Each remaining item, in OrderNumber order, takes the least-used palette color
                // and bumps its count. On a tie it takes the first such color in the dictionary's
                // enumeration. With palette A, B, C and A kept twice, the next items get B, C, B.
                var minCount = countDic.Min(x => x.Value.Value);
                var color = countDic.First(x => x.Value.Value == minCount).Key;

                // Setting Color also replaces all four slot shades.
                item.Color = color;

                countDic[color].Up();
            }
        }

        static Color GetDefaultSeriesColor(int index) {
            return Gui.GetGraphColor(index);
        }
    }
}
