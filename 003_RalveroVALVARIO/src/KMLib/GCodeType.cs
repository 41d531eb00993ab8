namespace Ralvero.VALVARIO.KMLib {
  /// <summary> Gコード体系 </summary>
  public enum GCodeType {
    A,
    B,
    C,
    None,
  }
}
