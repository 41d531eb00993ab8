/*
 * Holds the axis-scale settings for the FFT cut result graphs and saves them to an ini store
 * through the ConfigBase read and write hooks. The constructor creates one GraphScaleConfig for
 * each entry of AxisNames, so Items starts with five axes in that fixed order. ReadInner
 * overwrites the matching entries and WriteInner writes them under numbered key prefixes.
 * Get2dConfigItems and Get3dConfigItems return clones of fixed index ranges, and ApplyConfigItems
 * copies edited scales back into Items by name.
 */
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// FFT表示方法の設定
    /// </summary>
    public class CutResultGraphFftConfig : ConfigBase
    {
        /// <summary>
        /// Stored under the top-level IsPowerAxisLogarithmic key, outside the numbered axis
        /// sections, and ReadInner passes false as its fallback value.
        /// </summary>
        public bool IsPowerAxisLogarithmic { get; set; }
        /// <summary>
        /// FFT切削結果グラフの軸情報
        /// </summary>
        public List<GraphScaleConfig> Items { get; set; } = new List<GraphScaleConfig>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CutResultGraphFftConfig()
        {
            // Items follows the order of AxisNames, and the index-based getters below depend on
            // it: indexes 0 and 1 are the 2D axes and indexes 2 to 4 are the 3D axes.
            foreach (string axisName in AxisNames)
            {
                // Each axis starts in auto-scale mode with a 0..0 manual range, which replaces
                // GraphScaleConfig's own Maximum initializer of 100.
                GraphScaleConfig item = new GraphScaleConfig()
                {
                    Name = axisName,
                    IsAutoScale = true,
                    Minimum = 0,
                    Maximum = 0
                };
                Items.Add(item);
            }

        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        protected override string DefaultFilePath
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Iniより読み込む
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini)
        {
            // The loop count comes from Items, so only the prefixes FftAxisScale0 to FftAxisScale4
            // are read, and any higher-numbered sections in the file are ignored.
            for (int i = 0; i < Items.Count; i++)
            {
                string sectionName = "FftAxisScale" + i;
                string name = ini.GetValue<string>(sectionName + ".AxisName", "");
                // Sections are matched to axes by their stored AxisName, not by position. For
                // example, if FftAxisScale0.AxisName holds Fft3dTime, that section updates
                // Items[4]. A name that matches no axis, including the empty fallback, changes
                // nothing.
                GraphScaleConfig item = Items.FirstOrDefault(n => n.Name == name);
                if (item != null)
                {
                    item.IsAutoScale = ini.GetValue<bool>(sectionName + ".IsAutoScale", true);
                    item.Minimum = ini.GetValue<double>(sectionName + ".Minimum", 0);
                    item.Maximum = ini.GetValue<double>(sectionName + ".Maximum", 0);
                }
            }
            IsPowerAxisLogarithmic = (bool)ini.GetValue<bool>("IsPowerAxisLogarithmic", false);
            return true;
        }
        /// <summary>
        /// iniに書き込む
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // The counter gives each item a prefix in list order, producing keys such as
            // FftAxisScale0.AxisName and FftAxisScale0.IsAutoScale, which ReadInner reads back.
            int i = 0;
            foreach (GraphScaleConfig item in Items)
            {
                string sectionName = "FftAxisScale" + i;
                ini.SetValue<string>(sectionName + ".AxisName", item.Name);
                ini.SetValue<bool>(sectionName + ".IsAutoScale", item.IsAutoScale);
                ini.SetValue<double>(sectionName + ".Minimum", item.Minimum);
                ini.SetValue<double>(sectionName + ".Maximum", item.Maximum);
                i++;
            }
            ini.SetValue<bool>("IsPowerAxisLogarithmic", IsPowerAxisLogarithmic);
            return true;
        }
        /// <summary>
        /// チェック
        /// </summary>
        public override void Validate()
        {
        }

        /// <summary>
        /// 2DグラフのConfigを取得する
        /// </summary>
        /// <returns></returns>
        public List<GraphScaleConfig> Get2dConfigItems()
        {
            // Items[0] and Items[1] are the Fft2dFrequency and Fft2dPower entries in the order the
            // constructor set up.
            return new List<GraphScaleConfig>()
            {
                Items[0].Clone(),
                Items[1].Clone()
            };
        }

        /// <summary>
        /// 3DグラフのConfigを取得する
        /// </summary>
        /// <returns></returns>
        public List<GraphScaleConfig> Get3dConfigItems()
        {
            // Indexes 2 to 4 are Fft3dFrequency, Fft3dPower and Fft3dTime.
            return new List<GraphScaleConfig>()
            {
                Items[2].Clone(),
                Items[3].Clone(),
                Items[4].Clone(),
            };
        }

        public void ApplyConfigItems(List<GraphScaleConfig> items)
        {
            foreach (GraphScaleConfig item in items)
            {
                // An incoming item whose Name matches no axis is skipped. Only the auto-scale flag
                // and the range are copied, so the target's Name does not change.
                GraphScaleConfig target = Items.FirstOrDefault(c => c.Name == item.Name);
                if (target != null)
                {
                    target.IsAutoScale = item.IsAutoScale;
                    target.Maximum = item.Maximum;
                    target.Minimum = item.Minimum;
                }
            }
        }

        /// <summary>
        /// This order sets both the order of Items and the numbered prefix each axis is written
        /// under.
        /// </summary>
        public static readonly string[] AxisNames = new string[]
        {
            "Fft2dFrequency",
            "Fft2dPower",
            "Fft3dFrequency",
            "Fft3dPower",
            "Fft3dTime"
        };
    }
    /// <summary>
    /// グラフの軸の情報
    /// </summary>
    public class GraphScaleConfig : ConfigBase
    {
        /// <summary>
        /// 名前
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// 自動調整 or 手動
        /// </summary>
        public bool IsAutoScale { get; set; }
        /// <summary>
        /// 下限
        /// </summary>
        public double Minimum { get; set; }
        /// <summary>
        /// 上限
        /// </summary>
        public double Maximum { get; set; } = 100;

        /// <summary>
        /// Each access builds a new IniFlow that binds Name, IsAutoScale, Minimum and Maximum to
        /// the values empty, true, 0 and 100. ReadInner and WriteInner therefore each work on their
        /// own instance.
        /// </summary>
        private IniFlow<GraphScaleConfig> Flow
        {
            get
            {
                IniFlow<GraphScaleConfig> result = new IniFlow<GraphScaleConfig>(this);
                result.Add(x => x.Name, "");
                result.Add(x => x.IsAutoScale, true);
                result.Add(x => x.Minimum, 0);
                result.Add(x => x.Maximum, 100);
                return result;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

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
