/*
 * Holds the settings for customising the cut-path graph and 3D view: coordinate system, change
 * threshold, animation speed and range, line visibility and colour for each operation type, drill
 * axis direction, display flags and add-value info. The constructor fixes the set of operation
 * types in Items once. ReadInner and WriteInner then load and save every setting in the
 * "CutPathGraph" section, switching SubKey to each type's key for its Visible and LineColor
 * entries. Validate clamps the numeric settings, and Validate(ICutResult) first narrows Coordinate
 * to the choices that result allows.
 */
using devDept.Eyeshot.Entities;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.LoadViews;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    /// <summary>
    /// グラフをカスタムするため設定を格納するクラス、
    /// ConfigBaseの子クラスはConfigCollectionBaseに登録すると
    /// KomMics起動中に、一番最後に実施した操作結果で設定が上書きされ、元の設定に戻らなくなるので、
    /// グラフのカスタムを実施した場合も、ConfigCollectionBaseには登録せず、KomMics停止時にもWriteメソッドを呼ばないようにしている
    /// </summary>
    public class CutPathGraphConfig : ConfigBase
    {
        /// <summary>
        /// グラフ座標系の定義
        /// </summary>
        public McAxisCoordinate Coordinate { get; set; }
        /// <summary>
        /// 軌跡に変更があるものとして判定するためのしきい値。
        /// ここでは度ではないので％である事に注意。
        /// </summary>
        public int DifThresholdPer { get; set; }
        /// <summary>
        /// アニメーションの速度(%)
        /// </summary>
        public int AnimSpeedPer { get; set; }
        /// <summary>
        /// アニメーション表示の範囲(秒)
        /// </summary>
        public int AnimRangeSec { get; set; }

        /// <summary>
        /// The constructor fixes the keys, and none can be added or removed afterwards. Each
        /// CutPathGraphItemConfig value stays mutable, which is how ReadInner fills in the entries.
        /// </summary>
        public ReadOnlyDictionary<OperationType, CutPathGraphItemConfig> Items { get; private set; }

        /// <summary>
        /// ドリルヘッドの向き設定
        /// </summary>
        public MachineAxisDirection AxisDirection { get; set; }

        /// <summary>
        /// 時刻関数を処理して付与された加算値情報
        /// </summary>
        public CutPathAddValueInfo AddValueInfo { get; set; } = new CutPathAddValueInfo();

        public bool Parts3DModelDisplayEnable { get; set; }

        public bool CoordinateOriginDisplayEnable { get; set; }

        public CutPathGraphConfig()
        {
            var dic = new Dictionary<OperationType, CutPathGraphItemConfig>();
            // An entry is created only for machine operation types for which IsPrgExec(true)
            // holds. Each starts as a fresh CutPathGraphItemConfig, and ReadInner fills in its
            // Visible and Color.
            dic.Initialize(OperationTypeMixIn.GetAll(MachineMajorType.Machine, false, true)
                .Where(x => x.IsPrgExec(true)).ToList(),
                _ => new CutPathGraphItemConfig());
            Items = dic.AsReadOnly();
        }

        protected override string DefaultFilePath => ""; //このオブジェクトは独自で保持して使うので、使われないPathなので空で定義

        /// <summary>
        /// アプリケーション終了時にこの処理は呼ばれない事に注意。
        /// iniファイル等で保存先指定し、FileWithIniConfigに登録しないと起動するたびにデフォルト値でなる上に、終了時にこの出力処理も呼ばれないと修正箇所が反映されない
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini)
        {
            ini.Section = "CutPathGraph";
            // The second arguments are the fallbacks passed to GetValue: TOffsetMachine, threshold
            // 50, speed 100 and range 10 seconds.
            Coordinate = ini.GetValue("Coordinate", McAxisCoordinate.TOffsetMachine);
            DifThresholdPer = ini.GetValue(nameof(DifThresholdPer), 50);
            AnimSpeedPer = ini.GetValue(nameof(AnimSpeedPer), 100);
            AnimRangeSec = ini.GetValue(nameof(AnimRangeSec), 10);

            foreach (var cfg in Items)
            {
                // SubKey is set before each read so that Visible and LineColor are looked up for
                // each operation type. Lines default to visible only for RouterContour and
                // RouterAreaLoop.
                ini.SubKey = cfg.Key.Key();
                cfg.Value.Visible = ini.GetValue("Visible", cfg.Key.EqualsAny(OperationType.RouterContour,
                    OperationType.RouterAreaLoop));
                cfg.Value.Color = ini.GetValue("LineColor", DefColor(cfg.Key));
            }
            AxisDirection = ini.GetValue("AxisDirection", MachineAxisDirection.Horizon);
            Parts3DModelDisplayEnable = ini.GetValue(nameof(Parts3DModelDisplayEnable), true);
            CoordinateOriginDisplayEnable = ini.GetValue(nameof(CoordinateOriginDisplayEnable), false);
            // Only ValueIsPlus and TargetAxis of AddValueInfo are stored, under their bare member
            // names with no prefix.
            AddValueInfo.ValueIsPlus = ini.GetValue(nameof(AddValueInfo.ValueIsPlus), true);
            AddValueInfo.TargetAxis = ini.GetValue(nameof(AddValueInfo.TargetAxis), "");
            return true; 
        }

        /// <summary>
        /// Starts from the type's GraphColor and swaps in LightSkyBlue for RouterAreaLoop. It then
        /// blends any colour whose ToXyz Y component exceeds 180 with black at a factor of 0.2.
        /// </summary>
        private Color DefColor(OperationType type)
        {
            var ret = type.GraphColor();
            if (type == OperationType.RouterAreaLoop)
            {
                ret = Color.LightSkyBlue;
            }
            if (ret.ToXyz().Y > 180)
            {
                ret = ret.Blend(Color.Black, 0.2);
            }
            return ret;
        }

        /// <summary>
        /// Writes the same keys that ReadInner reads, in the same section and under the same SubKey
        /// for each type, so a saved file reloads to the same values.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.Section = "CutPathGraph";
            ini.SetValue("Coordinate", Coordinate);
            ini.SetValue(nameof(DifThresholdPer), DifThresholdPer);
            ini.SetValue(nameof(AnimSpeedPer), AnimSpeedPer);
            ini.SetValue(nameof(AnimRangeSec), AnimRangeSec);
            foreach (var cfg in Items)
            {
                ini.SubKey = cfg.Key.Key();
                ini.SetValue(nameof(cfg.Value.Visible), cfg.Value.Visible);
                ini.SetValue("LineColor", cfg.Value.Color);
            }
            ini.SetValue(nameof(AxisDirection), AxisDirection);
            ini.SetValue(nameof(Parts3DModelDisplayEnable), Parts3DModelDisplayEnable);
            ini.SetValue(nameof(CoordinateOriginDisplayEnable), CoordinateOriginDisplayEnable);
            ini.SetValue(nameof(AddValueInfo.ValueIsPlus), AddValueInfo.ValueIsPlus);
            ini.SetValue(nameof(AddValueInfo.TargetAxis), AddValueInfo.TargetAxis);
            return true;
        }

        public override void Validate()
        {
            // Each value goes through ValidateValue against its allowed set: thresholds from 5 to
            // 100 in steps of 5, speed from 1 to 10000, and range from 1 to 600 seconds.
            DifThresholdPer = DifThresholdPers.ValidateValue(DifThresholdPer);
            AnimSpeedPer = AnimSpeedPerRange.ValidateValue(AnimSpeedPer);
            AnimRangeSec = AnimRangeSecRange.ValidateValue(AnimRangeSec);
            // The origin marker is switched off whenever the Machine coordinate system is
            // selected, whatever the stored flag says.
            CoordinateOriginDisplayEnable = Coordinate != McAxisCoordinate.Machine && CoordinateOriginDisplayEnable;
        }

        public void Validate(ICutResult result)
        {
            // Coordinate is corrected before Validate runs, because the origin-display rule in
            // Validate depends on the final Coordinate.
            Coordinate = Coordinates(result).ValidateValue(Coordinate);
            Validate();
        }

        #region internal

        /// <summary>
        /// These members are expression-bodied, so a new list or Range is built on each access.
        /// </summary>
        public List<int> DifThresholdPers => Range.New(5, 100, 5).GetValues();

        public Range<int> AnimSpeedPerRange => Range.New(1, 10000, 1);

        public Range<int> AnimRangeSecRange => Range.New(1, 600, 1);

        public List<McAxisCoordinate> Coordinates(ICutResult result)
        {
            var ret = McAxisCoordinateMixIn.GetAll();
            if (result != null)
            {
                // A Rescue load measurement removes TOffsetMachine from the choices. A null
                // result, or a null TargetPathResult, leaves every coordinate system from GetAll
                // available.
                if (result.TargetPathResult?.LoadMeasValueType == LoadMeasValueType.Rescue)
                {
                    ret.Remove(McAxisCoordinate.TOffsetMachine);
                }
            }
            return ret;
        }

        #endregion
    }

    /// <summary>
    /// グラフパラメータ
    /// </summary>
    public class CutPathGraphItemConfig
    {
        /// <summary>
        /// 表示フラグ
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>
        /// 表示色
        /// </summary>
        public Color Color { get; set; }
    }
}
