/*
 * Kinds of time-series graph, with one member for each plotted quantity.
 */
namespace Ralvero.VALVARIO.KMLib {
  /// <summary> 時系列グラフの種類 </summary>
  public enum GraphType {
    Time_CutForce,
    Time_CutTorque,
    Time_RawValue,
    Time_WelderCurrent,
    Time_LaserOutput,
    Time_Data001,
    Time_TotalPower,
    Time_LaserPower,
  }
}
