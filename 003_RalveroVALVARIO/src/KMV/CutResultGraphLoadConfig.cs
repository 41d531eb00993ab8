/*
 * Keeps display settings for each cut-result trend type: visibility, order, per-series colors,
 * scale mode and limits. It saves them under INI keys built from the trend type's numeric value.
 * The constructor makes one hidden, auto-scaled entry per type returned by
 * CutResultTrendTypeMixIn.GetAll. ReadInner and WriteInner walk those entries, so only types in
 * the list are read or written. The mixin copies one entry onto a CutResultGraphDisplayItem for
 * display.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.CutResults;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;

namespace Ralvero.VALVARIO.KMV
{
    public class CutResultGraphLoadConfig : ConfigBase
    {
        /// <summary>
        /// 表示アイテム
        /// </summary>
        public List<CutResultGraphDisplayItemConfig> ConfigItems { get; set; } = new List<CutResultGraphDisplayItemConfig>();

        /// <summary>
        /// Config.csのHasFormContentConfig<>から値をもらう関係で、引数なしコンストラクタが必須
        /// 初期値を設定してしまおう
        /// </summary>
        public CutResultGraphLoadConfig()
        {
            ConfigItems.Clear();

            foreach (var type in CutResultTrendTypeMixIn.GetAll())
            {
                var item = new CutResultGraphDisplayItemConfig()
                {
                    TrendType = type,
                    OrderNumber = -1, //-1は未設定
                    IsAutoScale = true,
                    Maximum = 0,
                    Minimum = 0,
                    Visible = false
                };
                ConfigItems.Add(item);
            }
        }

        /// <summary>
        /// デフォルトファイルパス
        /// </summary>
        protected override string DefaultFilePath { get { return ""; } }

        /// <summary>
        /// iniから読み込み
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini)
        {
            foreach (var configItem in ConfigItems)
            {
                // The key uses the enum's integer value, so a type with value 3 reads keys such as
                // CutResultTrendType3.Visible. If the enum values change, existing settings are
                // read under different keys.
                var type = (int)configItem.TrendType;
                var baseKey = $"CutResultTrendType" + type;

                configItem.Visible = ini.GetValue(baseKey + ".Visible", false);
                // A missing key gives 0, not the constructor's -1 unset marker. An entry that was
                // never saved therefore reads back with order 0.
                configItem.OrderNumber = ini.GetValue(baseKey + ".OrderNumber", 0);
                // One color key is read per slot in Colors. The slot count comes from
                // CutResultGraphDisplayItemConfig's constructor.
                foreach (var i in configItem.Colors.Indexes())
                {
                    //色が設定されていない場合,Get色は作る
                    var defaultColor = CutResultGraphDisplayItem.CreateColor(Color.Green, i);

                    // Slot 0 uses the key suffix ".Color", and later slots use ".Color1",
                    // ".Color2" and so on. The default for each slot comes from CreateColor
                    // applied to green and that slot's index.
                    configItem.Colors[i] = ini.GetValue(baseKey + $".Color" + (i == 0 ? "" : i.ToString()), defaultColor);
                }
                configItem.IsAutoScale = ini.GetValue(baseKey + ".IsAutoScale", true);
                configItem.Maximum = ini.GetValue(baseKey + ".Maximum", 0.0);
                // The key is spelled ".Mininum" in both ReadInner and WriteInner. The two must
                // keep the same spelling, or stored minimums stop being read.
                configItem.Minimum = ini.GetValue(baseKey + ".Mininum", 0.0);
                configItem.IsColorSet = ini.GetValue(baseKey + ".IsColorSet", false);
            }

            return true;
        }

        /// <summary>
        /// iniに書き込み
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            // Every entry is written whatever the all flag says.
            foreach (var configItem in ConfigItems)
            {
                var type = (int)configItem.TrendType;
                var baseKey = $"CutResultTrendType" + type;

                // TrendType is written as its name but never read back, because ReadInner finds
                // entries through the numeric key.
                ini.SetValue(baseKey + ".TrendType", configItem.TrendType.ToString());
                ini.SetValue(baseKey + ".Visible", configItem.Visible);
                ini.SetValue(baseKey + ".OrderNumber", configItem.OrderNumber);

                foreach (var i in configItem.Colors.Indexes())
                {
                    ini.SetValue(baseKey + $".Color" + (i == 0 ? "" : i.ToString()), configItem.Colors[i]);
                }

                ini.SetValue(baseKey + ".IsAutoScale", configItem.IsAutoScale);
                ini.SetValue(baseKey + ".Maximum", configItem.Maximum);
                ini.SetValue(baseKey + ".Mininum", configItem.Minimum);
                ini.SetValue(baseKey + ".IsColorSet", configItem.IsColorSet);
            }
            return true;
        }

        public override void Validate()
        {
        }
    }

    /// <summary>
    /// 表示アイテム１分の設定
    /// </summary>
    public class CutResultGraphDisplayItemConfig
    {
        /// <summary>
        /// 種別
        /// </summary>
        public CutResultTrendType TrendType { get; set; }

        /// <summary>
        /// 表示順
        /// </summary>
        public int OrderNumber { get; set; }

        /// <summary>
        /// 自動スケールかどうか
        /// </summary>
        public bool IsAutoScale { get; set; }

        /// <summary>
        /// 最小値
        /// </summary>
        public double Minimum { get; set; }

        /// <summary>
        /// 最大値。
        /// </summary>
        public double Maximum { get; set; }

        /// <summary>
        /// 表示するかどうか
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 系列による色
        /// </summary>
        public FixedList<Color> Colors { get; set; }

        public bool IsColorSet { get; set; }

        /// <summary>
        /// Colors starts from a list initialized with green and CutResultSeq.MaxMcsCount, wrapped
        /// as a FixedList. Its slot count sets how many color keys are read and written per trend
        /// type.
        /// </summary>
        public CutResultGraphDisplayItemConfig()
        {
            var colors = new List<Color>();
            colors.Initialize(Color.Green, CutResultSeq.MaxMcsCount);
            this.Colors = colors.AsFixed();
        }
    }

    public static class CutResultGraphDisplayItemConfigMixin
    {
        public static void CopyFromConfigItem(this CutResultGraphDisplayItem item, CutResultGraphDisplayItemConfig configItem)
        {
            item.OrderNumber = configItem.OrderNumber;
            // Colors is passed through ToList and AsFixed instead of being assigned directly.
            item.Colors = configItem.Colors.ToList().AsFixed();
            item.IsAutoScale = configItem.IsAutoScale;
            item.Max = configItem.Maximum;
            item.Min = configItem.Minimum;
            // Only the first Visibles entry is set from the single Visible flag. The other entries
            // keep their values.
            item.Visibles[0] = configItem.Visible;
            item.IsColorSet = configItem.IsColorSet;
        }
    }

}
