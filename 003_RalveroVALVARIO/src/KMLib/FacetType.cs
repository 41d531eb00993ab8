namespace Ralvero.VALVARIO.KMLib {
  /// <summary> 内径/外径 </summary>
  public enum FacetType {
    Internal,
    External,
  }
}
