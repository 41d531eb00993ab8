/*
 * Stores graph settings for high-sampling trends: a color per trend key, scale entries that differ
 * from the default, and the set of visible trend keys. Reading and writing both build the same
 * IniFlow over these three collections, so a setting bound there is handled in both directions.
 * Set merges the current display items into this state, and GetColor returns a saved color.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    public class HighSamplingGraphConfig : ConfigBase
    {
        /// <summary>
        /// 色々
        /// </summary>
        /// <returns></returns>
        private IniFlow<HighSamplingGraphConfig> GetFlow()
        {
            var flow = new IniFlow<HighSamplingGraphConfig>(this);

            flow.Add(x => x.Colors, "ColorsDic", new Dictionary<string, Color>());
            flow.AddConfigList(Scales, "Scales");
            flow.Add(x => x.VisibleKeys, new List<string>());

            return flow;
        }

        protected override bool ReadInner(IniBase ini)
        {
            return GetFlow().Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return GetFlow().Write(ini, all);
        }

        /// <summary>
        /// 色や表示をセットする
        /// </summary>
        public void Set(List<CutResultGraphDisplayItem> items)
        {
            // Items whose scale matches this default get no stored entry, so Scales holds only
            // customized scales.
            var defaultScale = GetDefaultScaleConfig();

            foreach (var item in items)
            {
                // Colors and scales are recorded only for high-sampling items, but visibility is
                // tracked for every item.
                if (item.TrendInfo.IsHighSamplingData)
                {
                    Colors[item.TrendInfo.Key] = item.Color;

                    // Example: an item with auto scale on, Min 0 and Max 1 counts as default, so
                    // its old entry is removed and nothing is added.
                    var isdefault =
                        item.Max.NearlyEquals(defaultScale.Maximum) &&
                        item.Min.NearlyEquals(defaultScale.Minimum) &&
                        item.IsAutoScale == defaultScale.IsAutoScale;

                    var scale = new GraphScaleConfig();
                    scale.Name = item.TrendInfo.Name;
                    scale.IsAutoScale = item.IsAutoScale;
                    scale.Minimum = item.Min;
                    scale.Maximum = item.Max;

                    // 履歴を作るので、先に削除
                    Scales.RemoveAll(x => x.Name == scale.Name);

                    // Because the old entry is removed first, a re-saved scale moves to the end of
                    // the list, which keeps the list ordered by most recent change.
                    if (isdefault.Not())
                    {
                        Scales.Add(scale);
                    }

                    // Each item adds at most one entry, so dropping the first and oldest entry
                    // once keeps the list at 200 or fewer.
                    if (Scales.Count > 200)
                    {
                        Scales.RemoveAt(0);
                    }
                }

                if (item.Visible)
                {
                    // This check keeps each key in the list only once.
                    if (VisibleKeys.Contains(item.TrendInfo.Key).Not())
                    {
                        VisibleKeys.Add(item.TrendInfo.Key);
                    }
                }
                else
                {
                    VisibleKeys.Remove(item.TrendInfo.Key);
                }
            }
        }

        /// <summary>
        /// Colors are keyed by the trend Key, while scales are matched by the trend Name.
        /// </summary>
        private Dictionary<string, Color> Colors { get; set; } = new Dictionary<string, Color>();
        public List<GraphScaleConfig> Scales { get; set; } = new List<GraphScaleConfig>();
        public List<string> VisibleKeys { get; set; } = new List<string>();

        public Color GetColor(CutResultTrendInfo info)
        {
            // A key with no saved color returns Color.Empty.
            return Colors.ValueOrDefault(info.Key, Color.Empty);
        }

        /// <summary>
        /// デフォのスケール
        /// </summary>
        public GraphScaleConfig GetDefaultScaleConfig()
        {
            // 初期値
            return new GraphScaleConfig()
            {
                IsAutoScale = true,
                Minimum = 0,
                Maximum = 1,
            };
        }
    }
}
