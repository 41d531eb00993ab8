namespace Ralvero.VALVARIO.KMLib.Controls {
  /// <summary> 3D表示するファイルの形式 </summary>
  public enum FileType {
    STEP,
    STL,
    OBJ,
    EYE,
  }
}
