using System.ComponentModel;

using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary>
  /// 溶接ポジショナのデータ
  /// </summary>
  [TypeConverter( typeof( CommentPropertyConverter ) )]
  public class IotPositionerData {
    /// <summary> 運転モード </summary>
    public int OperationMode { get; set; }
    /// <summary>
    /// Axis values in effect now. This starts as an empty instance so a new object never returns
    /// null here. The setter still accepts null, so data assigned from elsewhere may carry null.
    /// </summary>
    public IotPositionerAxes CurrentAxes { get; set; } = new IotPositionerAxes();
    /// <summary>
    /// Axis values for the next step, kept separate from CurrentAxes. These are reference objects,
    /// so assigning one to the other shares a single instance, and later edits then show up in
    /// both.
    /// </summary>
    public IotPositionerAxes NextAxes { get; set; } = new IotPositionerAxes();
    /// <summary> 溶接電流1 </summary>
    public double WeldCurrent1 { get; set; }
    /// <summary> 溶接電流2 </summary>
    public double WeldCurrent2 { get; set; }
    /// <summary> ガウジング1 </summary>
    public double Gouging1 { get; set; }
    /// <summary> ガウジング2 </summary>
    public double Gouging2 { get; set; }
    /// <summary> エアグラ1 </summary>
    public double AirGrinder1 { get; set; }
    /// <summary> エアグラ2 </summary>
    public double AirGrinder2 { get; set; }
    /// <summary> チッピング </summary>
    public double Chisel { get; set; }
    /// <summary> エアブロー </summary>
    public double AirBlow { get; set; }
    /// <summary> 電グラ1 </summary>
    public double ElectricGrinder1 { get; set; }
    /// <summary> 電グラ2 </summary>
    public double ElectricGrinder2 { get; set; }
    /// <summary> ポジU回転数 </summary>
    public double PosUCurrent { get; set; }
    /// <summary> ポジV回転数 </summary>
    public double PosVCurrent { get; set; }
    /// <summary> ポジW回転数 </summary>
    public double PosWCurrent { get; set; }
  }

  /// <summary>
  /// 溶接ポジショナの軸の値
  /// </summary>
  [TypeConverter( typeof( CommentPropertyConverter ) )]
  public class IotPositionerAxes {
    /// <summary> 軸Ｒ </summary>
    public double LiftR { get; set; }
    /// <summary> 軸Ｓ </summary>
    public double LiftS { get; set; }
    /// <summary> 軸Ｔ </summary>
    public double LiftT { get; set; }
    /// <summary> 軸ｕ </summary>
    public double AngleU { get; set; }
    /// <summary> 軸ｖ </summary>
    public double AngleV { get; set; }
    /// <summary> 軸ｗ </summary>
    public double AngleW { get; set; }
    /// <summary> 軸Ｊ </summary>
    public double AngleJ { get; set; }
    /// <summary> 軸Ｋ </summary>
    public double AngleK { get; set; }
    /// <summary> 軸Ｌ </summary>
    public double AngleL { get; set; }
  }
}
