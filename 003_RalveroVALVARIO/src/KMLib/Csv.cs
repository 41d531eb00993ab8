using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMLib.Welders;
using GalleVio.Robot;
using Ralvero.Common.UI;
using Microsoft.VisualBasic.FileIO;
using GalleVio;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib
{

  /// <summary>
  /// Holds DataNCount values, all 0.0 at start and indexed from 1 as the summary says, so index 0
  /// is not a data slot.
  /// </summary>
  [TypeConverter(typeof(CommentPropertyConverter))]
  public class CsvData
  {
    /// <summary>
    /// データ1オリジン
    /// </summary>
    public FixedDictionary<int, double> DataNs { get; set; } =
      new OneBasedList<double>(CutResultTrendTypeMixIn.DataNCount.Times(() => 0.0)).AsFixed();
    public CsvData()
    {
    }
  }
  /// <summary>
  /// One snapshot of robot and welder readings. A new instance reads as powered off with the key
  /// switch on Manual, Mode2 at -1, strings empty and Config set to a WelderConfigNull, so nothing
  /// starts out null.
  /// </summary>
  [TypeConverter(typeof(CommentPropertyConverter))]
  public class WelderData
  {
    /// <summary>
    /// Nullable, so "not received" stays distinguishable from a speed of zero.
    /// </summary>
    public int? RobotSp { get; set; }
    public double RobotX { get; set; }
    public double RobotY { get; set; }
    public double RobotZ { get; set; }
    public double EulerA { get; set; }
    public double EulerB { get; set; }
    public double EulerC { get; set; }
    public double SlideR { get; set; }
    public double SlideS { get; set; }
    public double SlideT { get; set; }
    public double PosU { get; set; }
    public double PosV { get; set; }
    public double PosW { get; set; }
    public double PosJ { get; set; }
    public double PosK { get; set; }
    public double PosL { get; set; }
    public int LogNo { get; set; }
    public int LastLogNo { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク電流 </summary>
    public double Current { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク電圧 </summary>
    public double Volt { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク負荷率 </summary>
    public double LoadCurrent { get; set; }
    /// <summary> 溶接情報 溶接電流 </summary>
    public double SetCurrent { get; set; }
    /// <summary> センシング座標 X </summary>
    public double SensX { get; set; }
    /// <summary> センシング座標 Y </summary>
    public double SensY { get; set; }
    /// <summary> センシング座標 Z </summary>
    public double SensZ { get; set; }
    /// <summary> 開先探査成否 Dz(X方向ズレ量) </summary>
    public double SearchSftX { get; set; }
    /// <summary> 開先探査成否 Dx(Y方向ズレ量) </summary>
    public double SearchSftY { get; set; }
    /// <summary> 開先探査成否 Df(Z方向ズレ量) </summary>
    public double SearchSftZ { get; set; }
    /// <summary> 開先探査成否 Dg(ギャップ検出量) </summary>
    public double SearchGap { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク電流 標準偏差 </summary>
    public double CurrentStdDev { get; set; }
    /// <summary> 溶接情報 溶接電圧 </summary>
    public double SetVolt { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク電圧 標準偏差 </summary>
    public double VoltStdDev { get; set; }
    /// <summary> アーク情報 ロジック2.0 アーク負荷率 標準偏差 </summary>
    public double LoadCurrentStdDev { get; set; }
    /// <summary> メルトランのCH4(ラミック用) </summary>
    public double Ch4 { get; set; }
    /// <summary> メルトランのCH4標準偏差(ラミック用) </summary>
    public double Ch4StdDev { get; set; }
    /// <summary>
    /// アーク失敗フラグ
    /// 結果が2の場合、オアの瞬時断と判断できる
    /// </summary>
    public uint ArcFailed { get; set; }
    /// <summary>
    /// シールドガス流量
    /// </summary>
    public double GasCheck { get; set; }
    /// <summary>
    /// アーク情報 ロジック2.0 プラズマチャージ時間 補正値
    /// </summary>
    public double Im { get; set; }
    /// <summary>
    /// ロボットの移動速度、回転方向。プラスの値なら正回転、マイナスなら逆回転
    /// </summary>
    public int Speed { get; set; }
    /// <summary> 溶接情報ウィービング振幅 </summary>
    public double WvAmp { get; set; }
    /// <summary> 溶接情報ウィービング周波数 </summary>
    public double WvFreq { get; set; }
    /// <summary>
    /// センシング基準位置
    /// </summary>
    public int SensAimX { get; set; }
    /// <summary>
    /// センシング基準位置
    /// </summary>
    public int SensAimZ { get; set; }
    public GalleVio.Enums.RetryType RetryType { get; set; }
    public double FocusPosition { get; set; }
    /// <summary> ワイヤー送給速度 </summary>
    public double WireFeedRate { get; set; }
    /// <summary> エロストロン #C の読み値 </summary>
    public double RingSensor { get; set; }
    /// <summary> エロストロン #D の読み値 </summary>
    public double LaserOutput { get; set; }
    /// <summary> パワーモニターの読み値 </summary>
    public double PowerMeter { get; set; }
    /// <summary> エロストロン #C の読み値の平均値 </summary>
    public double RingSensorAvg { get; set; }
    /// <summary> パワーモニターの読み値の平均値 </summary>
    public double PowerMeterAvg { get; set; }
    /// <summary> シフト(補正値) X </summary>
    public double ShiftX { get; set; }
    /// <summary> シフト(補正値) Y </summary>
    public double ShiftY { get; set; }
    /// <summary> シフト(補正値) Z </summary>
    public double ShiftZ { get; set; }
    /// <summary> シフト(補正値) A </summary>
    public double ShiftA { get; set; }
    /// <summary> シフト(補正値) B </summary>
    public double ShiftB { get; set; }
    /// <summary> シフト(補正値) C </summary>
    public double ShiftC { get; set; }
    /// <summary> シフト(補正値) R </summary>
    public double ShiftR { get; set; }
    /// <summary> シフト(補正値) S </summary>
    public double ShiftS { get; set; }
    /// <summary> シフト(補正値) T </summary>
    public double ShiftT { get; set; }
    /// <summary> アーク情報 制御方式 </summary>
    public WelderOperatingMode Mode { get; set; }
    /// <summary> 溶接情報 連続パス、トーチ番号 </summary>
    public int Count { get; set; }
    /// <summary>
    /// PowerOff until a real status arrives, so an unfilled snapshot never looks like it is
    /// running.
    /// </summary>
    public WelderOperatingStatus Status { get; set; } = WelderOperatingStatus.PowerOff;
    /// <summary> ロジック1.0で使用されている。ロジック2.0では使われていない </summary>
    public WelderOperatingMode Mode2 { get; set; } = (WelderOperatingMode)(-1);
    public WelderStatusFlags StatusFlags { get; set; }
    /// <summary>
    /// Manual is the default until the key switch value is read.
    /// </summary>
    public WelderOperatingMode KeySwitch { get; set; } = WelderOperatingMode.Manual;
    /// <summary> アーク情報 裏波溶接 グルーブ認識制御 初期スピード </summary>
    public int GrooveCorrectionSpeed { get; set; }
    /// <summary> アーク情報 裏波溶接 グルーブ認識制御 振幅補正 </summary>
    public double GrooveCorrectionAmp { get; set; }
    /// <summary> アーク情報 裏波溶接 グルーブ認識制御 中心補正 </summary>
    public double GrooveCorrectionMagnification { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のR軸狙い位置反映後のトルク </summary>
    public int SlideRTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のS軸狙い位置反映後のトルク </summary>
    public int SlideSTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のT軸狙い位置反映後のトルク </summary>
    public int SlideTTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のU軸狙い位置反映後のトルク </summary>
    public int PosUTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のV軸狙い位置反映後のトルク </summary>
    public int PosVTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のW軸狙い位置反映後のトルク </summary>
    public int PosWTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のJ軸狙い位置反映後のトルク </summary>
    public int PosJTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のK軸狙い位置反映後のトルク </summary>
    public int PosKTorque { get; set; }
    /// <summary> [0x402F] 編集ポイント(アーム)のL軸狙い位置反映後のトルク </summary>
    public int PosLTorque { get; set; }
    /// <summary> アークタイム </summary>
    public double ArcTime { get; set; }
    /// <summary> 呼出ジョブNo </summary>
    public int CallerJobNo { get; set; }
    /// <summary> 呼出ステップNo </summary>
    public int CallerStepNo { get; set; }
    /// <summary>
    /// Empty rather than null so callers can use it without null checks; the same holds for
    /// LabelComment and CurrentJobName.
    /// </summary>
    public string FuncJobCode { get; set; } = "";
    /// <summary>
    /// Get-only and pre-filled with 0.0 for every key from 1.To(6), so callers write into existing
    /// entries instead of replacing the dictionary or adding keys.
    /// </summary>
    public FixedDictionary<int, double> RobotAngles { get; } =
      1.To(6).ToDictionary(x => x, _ => 0.0).AsFixed();

    /// <summary>
    /// [0x5003] ロボットの位置修正
    /// 現在どれだけ修正されているかを知るための値
    /// アームとポジショナは一緒になっている点に注意。
    /// 区別が必要ならjobに繋ぎに行く
    /// </summary>
    public XyzSet<double> WeaveCorrection { get; } = new XyzSet<double>();

    /// <summary>
    /// Same layout as RobotAngles: one preset entry per key from 1.To(6), starting at 0.
    /// </summary>
    public FixedDictionary<int, int> RobotTorques { get; } =
      1.To(6).ToDictionary(x => x, _ => 0).AsFixed();

    /// <summary>
    /// Get-only, so the list itself is never replaced; items are added to or cleared from this one
    /// instance.
    /// </summary>
    public KeyValueList<string, string> Items { get; } = new KeyValueList<string, string>();
    public string LabelComment { get; set; } = "";
    public string CurrentJobName { get; set; } = "";

    /// <summary> マイコンのデータから作成した溶接機設定情報 </summary>
    public IWelderConfig Config { get; set; } = new WelderConfigNull();
  }
}
