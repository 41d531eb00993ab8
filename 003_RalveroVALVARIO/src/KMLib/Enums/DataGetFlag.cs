namespace Ralvero.VALVARIO.KMLib.Enums {
  /// <summary> データ取得フラグ(トレンド値として保存される) </summary>
  public enum DataGetFlag {
    Normal = 0,
    Delay = 1,
  }
}
