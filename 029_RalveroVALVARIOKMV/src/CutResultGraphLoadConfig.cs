/*
 * Stores the display settings for each trend shown in the cut result graph area and saves them to
 * an ini store through the ConfigBase hooks. The constructor creates one
 * CutResultGraphDisplayItemConfig for each value returned by CutResultTrendTypeMixIn.GetAll.
 * ReadInner and WriteInner key every entry by the integer value of its trend type.
 * CopyFromConfigItem moves one stored entry onto a CutResultGraphDisplayItem, which is how the
 * saved settings reach the display items.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// 切削グラフエリア同期情報
    /// </summary>
    public class CutResultGraphLoadConfig : ConfigBase
    {
        /// <summary>
        /// 表示情報
        /// </summary>
        public List<CutResultGraphDisplayItemConfig> ConfigItems { get; set; } = new List<CutResultGraphDisplayItemConfig>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CutResultGraphLoadConfig()
        {
            ConfigItems.Clear();
            // Every trend starts hidden and auto-scaled, with OrderNumber -1 and a 0..0 range,
            // until ReadInner fills in saved values.
            foreach (CutResultTrendType type in CutResultTrendTypeMixIn.GetAll())
            {
                CutResultGraphDisplayItemConfig item = new CutResultGraphDisplayItemConfig()
                {
                    TrendType = type,
                };
                item.IsAutoScale = true;
                item.Maximum = 0;
                item.Minimum = 0;
                item.OrderNumber = -1;
                item.Visible = false;
                ConfigItems.Add(item);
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
            foreach (CutResultGraphDisplayItemConfig configItem in ConfigItems)
            {
                // The prefix uses the numeric value of the enum. For example, a trend whose value
                // is 3 is stored under CutResultTrendType3, so changing enum values would attach
                // saved settings to different trends.
                string sectionName = "CutResultTrendType" + ((int)(configItem.TrendType));
                configItem.Visible = (bool)ini.GetValue<bool>(sectionName + ".Visible", false);
                configItem.OrderNumber = (int)ini.GetValue<int>(sectionName + ".OrderNumber", 0);
                // There is one key per index of Colors. Index 0 uses the plain Color key and later
                // indexes add their number, for example CutResultTrendType3.Color followed by
                // CutResultTrendType3.Color1. The fallback for each index comes from CreateColor
                // applied to Color.Green and that index.
                foreach (int i in configItem.Colors.Indexes())
                {
                    Color defalutColor = CutResultGraphDisplayItem.CreateColor(Color.Green, i);
                    configItem.Colors[i] = (Color)ini.GetValue<Color>(sectionName + ".Color" + (i == 0 ? "" : i.ToString()), defalutColor);
                }
                configItem.IsAutoScale = (bool)ini.GetValue<bool>(sectionName + ".IsAutoScale", true);
                configItem.Maximum = (double)ini.GetValue<double>(sectionName + ".Maximum", 0);
                // The key spelling Mininum matches the one WriteInner uses, so the two must stay
                // identical for the minimum to be read back.
                configItem.Minimum = (double)ini.GetValue<double>(sectionName + ".Mininum", 0);
                configItem.IsColorSet = (bool)ini.GetValue<bool>(sectionName + ".IsColorSet", false);
            }
            return true;
        }
        /// <summary>
        /// iniに書き込む
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // Every trend is written, hidden ones included, using the same prefix scheme that
            // ReadInner uses to find it again.
            foreach (CutResultGraphDisplayItemConfig configItem in ConfigItems)
            {
                string sectionName = "CutResultTrendType" + ((int)(configItem.TrendType));
                ini.SetValue<string>(sectionName + ".TrendType", configItem.TrendType.ToString());
                ini.SetValue<bool>(sectionName + ".Visible", configItem.Visible);
                ini.SetValue<int>(sectionName + ".OrderNumber", configItem.OrderNumber);
                foreach (int i in configItem.Colors.Indexes())
                {
                    // Uses the same rule as ReadInner, a plain Color key for index 0 and a
                    // numbered key for the others, so saved colors line up with their indexes on
                    // reading.
                    ini.SetValue<Color>(sectionName + ".Color" + (i == 0 ? "" : i.ToString()), configItem.Colors[i]);
                }
                ini.SetValue<bool>(sectionName + ".IsAutoScale", configItem.IsAutoScale);
                ini.SetValue<double>(sectionName + ".Maximum", configItem.Maximum);
                ini.SetValue<double>(sectionName + ".Mininum", configItem.Minimum);
                ini.SetValue<bool>(sectionName + ".IsColorSet", configItem.IsColorSet);
            }
            return true;
        }
        /// <summary>
        /// チェック
        /// </summary>
        public override void Validate()
        {
        }
    }
    /// <summary>
    /// 切削グラフエリアの表示情報
    /// </summary>
    public class CutResultGraphDisplayItemConfig
    {
        /// <summary>
        /// 種類
        /// </summary>
        public CutResultTrendType TrendType { get; set; }
        /// <summary>
        /// 順に表示する
        /// </summary>
        public int OrderNumber { get; set; }
        /// <summary>
        /// 軸の自動調整
        /// </summary>
        public bool IsAutoScale { get; set; }
        /// <summary>
        /// 軸の最小値
        /// </summary>
        public double Minimum { get; set; }
        /// <summary>
        /// 軸の最大値
        /// </summary>
        public double Maximum { get; set; }
        public bool Visible { get; set; } = false;
        /// <summary>
        /// 折れ線の色
        /// </summary>
        public FixedList<Color> Colors { get; set; }
        public bool IsColorSet { get; set; } = false;
        public CutResultGraphDisplayItemConfig()
        {
            List<Color> color = new List<Color>();
            // Colors gets MaxMcsCount entries, all Color.Green. Both ini loops iterate over these
            // indexes, so this count sets how many color keys each trend has.
            color.Initialize(Color.Green, KMLib.CutResults.CutResultSeq.MaxMcsCount);
            Colors = color.AsFixed();
        }

    }
    /// <summary>
    /// CutResultGraphDisplayItemConfigの拡張メソッド
    /// </summary>
    public static class CutResultGraphDisplayItemConfigMixin
    {
        /// <summary>
        /// 構成Configから情報をコピー
        /// </summary>
        /// <param name="item"></param>
        /// <param name="configItem"></param>
        public static void CopyFromConfigItem(this CutResultGraphDisplayItem item, CutResultGraphDisplayItemConfig configItem)
        {
            item.OrderNumber = configItem.OrderNumber;
            // The stored colors go through ToList, which creates a new List, before AsFixed is
            // applied to the item.
            item.Colors = configItem.Colors.ToList().AsFixed();
            item.IsAutoScale = configItem.IsAutoScale;
            item.Max = configItem.Maximum;
            item.Min = configItem.Minimum;
            // Only the first slot of item.Visibles receives the stored flag, and the other slots
            // are left unchanged.
            item.Visibles[0] = configItem.Visible;
            item.IsColorSet = configItem.IsColorSet;
        }
    }
}
