namespace Ralvero.VALVARIO.KMLib {
  /// <summary> アラームの発生元 </summary>
  public enum AlarmTargetType {
    NC,
    Ai,
  }
}
