/*
 * Stores scale settings for five FFT graph axes and a log-scale flag for the power axis, and saves
 * them under INI keys numbered by list position. The constructor makes one auto-scaled entry per
 * name in AxisNames, so Items starts out in that order. Get2dConfigItems and Get3dConfigItems pick
 * entries by index from that order and return clones. Callers edit the clones and pass them back
 * to ApplyConfigItems, which matches entries by name. GraphScaleConfig is one axis entry and reads
 * and writes itself through an IniFlow.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    public class CutResultGraphFftConfig : ConfigBase
    {
        /// <summary>
        /// The order matters. Indexes 0 and 1 are the 2D axes and indexes 2 to 4 are the 3D axes,
        /// which is how Get2dConfigItems and Get3dConfigItems read Items.
        /// </summary>
        public static readonly string[] AxisNames = {
            "Fft2dFrequency",
            "Fft2dPower",
            "Fft3dFrequency",
            "Fft3dPower",
            "Fft3dTime",
        };

        /// <summary>
        /// 電力軸を対数
        /// </summary>
        public bool IsPowerAxisLogarithmic { get; set; } = false;


        /// <summary>
        /// スケール設定
        /// </summary>
        public List<GraphScaleConfig> Items { get; set; } = new List<GraphScaleConfig>();

        /// <summary>
        /// 初期設定
        /// </summary>
        public CutResultGraphFftConfig()
        {
            foreach (var name in AxisNames)
            {
                // Minimum and Maximum are set to 0 here, overriding GraphScaleConfig's own default
                // Maximum of 100.
                var scaleConfig = new GraphScaleConfig() { Name = name, IsAutoScale = true, Minimum = 0, Maximum = 0 };
                Items.Add(scaleConfig);
            }
        }

        /// <summary>
        /// デフォルトファイルパス
        /// </summary>
        protected override string DefaultFilePath { get { return ""; } }

        protected override bool ReadInner(IniBase ini)
        {
            // Reads keys FftAxisScale0 up to one less than the current Items count. The stored
            // AxisName, not the index, picks the entry to update. A file whose axis order differs
            // therefore still updates the right axis. An unknown or missing name leaves that entry
            // at its current values.
            for (int i = 0; i < Items.Count; i++)
            {
                var baseKey = $"FftAxisScale" + i;
                var name = ini.GetValue(baseKey + ".AxisName", "");
                var scaleConfig = Items.FirstOrDefault(n => n.Name == name);
                if (scaleConfig != null)
                {
                    scaleConfig.IsAutoScale = ini.GetValue(baseKey + ".IsAutoScale", true);
                    scaleConfig.Minimum = ini.GetValue(baseKey + ".Minimum", 0.0);
                    scaleConfig.Maximum = ini.GetValue(baseKey + ".Maximum", 0.0);
                }
            }
            // A missing key turns the power axis back to linear.
            IsPowerAxisLogarithmic = ini.GetValue("IsPowerAxisLogarithmic", false);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            // The index follows list order. After the constructor, FftAxisScale0 holds
            // Fft2dFrequency and FftAxisScale4 holds Fft3dTime.
            var index = 0;
            foreach (var scaleConfig in Items)
            {
                var baseKey = $"FftAxisScale" + index;
                ini.SetValue(baseKey + ".AxisName", scaleConfig.Name);
                ini.SetValue(baseKey + ".IsAutoScale", scaleConfig.IsAutoScale);
                ini.SetValue(baseKey + ".Minimum", scaleConfig.Minimum);
                ini.SetValue(baseKey + ".Maximum", scaleConfig.Maximum);
                index++;
            }
            ini.SetValue("IsPowerAxisLogarithmic", IsPowerAxisLogarithmic);
            return true;
        }

        public override void Validate()
        {
        }

        /// <summary>
        /// Requires Items to hold at least the constructor's entries in their original order. The
        /// result contains Clone results rather than the entries themselves.
        /// </summary>
        public List<GraphScaleConfig> Get2dConfigItems()
        {
            return new List<GraphScaleConfig>()
            {
                Items[0].Clone(),
                Items[1].Clone(),
            };
        }

        /// <summary>
        /// Requires Items to hold at least five entries. It returns clones of the three 3D axes:
        /// frequency, power and time.
        /// </summary>
        public List<GraphScaleConfig> Get3dConfigItems()
        {
            return new List<GraphScaleConfig>()
            {
                Items[2].Clone(),
                Items[3].Clone(),
                 Items[4].Clone(),
            };
        }

        /// <summary>
        /// 直接値をセットして保存
        /// </summary>
        /// <param name="items"></param>
        public void ApplyConfigItems(List<GraphScaleConfig> items)
        {
            // Each incoming item is matched by Name, and names with no entry in Items are skipped.
            // Only the auto-scale flag and the limits are copied.
            foreach (var item in items)
            {
                var config = Items.FirstOrDefault(c => c.Name == item.Name);
                if (config != null)
                {
                    config.IsAutoScale = item.IsAutoScale;
                    config.Maximum = item.Maximum;
                    config.Minimum = item.Minimum;
                }
            }
        }
    }

    /// <summary>
    /// One axis entry: its name, auto-scale flag and minimum and maximum. Fresh instances default
    /// to a 0 to 100 range with auto-scale off.
    /// </summary>
    public class GraphScaleConfig : ConfigBase
    {
        /// <summary>
        /// 軸名
        /// </summary>
        public string Name { get; set; } = "";

        public bool IsAutoScale { get; set; }

        public double Minimum { get; set; }

        public double Maximum { get; set; } = 100;

        /// <summary>
        /// 各フィールドの設定Ini読み書き定義「Flow」
        /// </summary>
        private IniFlow<GraphScaleConfig> Flow
        {
            get
            {
                // A new IniFlow bound to this instance is built on each access. Each Add pairs a
                // property with the default used when its key is absent.
                var flow = new IniFlow<GraphScaleConfig>(this);
                flow.Add(x => x.Name, "");
                flow.Add(x => x.IsAutoScale, true);
                flow.Add(x => x.Minimum, 0.0);
                flow.Add(x => x.Maximum, 100.0);
                return flow;
            }
        }

        /// <summary>
        /// Ini読み込み
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        /// <summary>
        /// Ini書き込み
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }

        public GraphScaleConfig Clone()
        {
            return this.CloneAndCast<GraphScaleConfig>();
        }
    }

}
