namespace Ralvero.VALVARIO.KMLib {
  /// <summary> 発生元ごとのアラームの詳細(AlarmInfo.Details の値) </summary>
  public class AlarmDetails {
  }
}
