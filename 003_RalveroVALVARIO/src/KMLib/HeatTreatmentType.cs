/*
 * Heat treatment of a material, from untreated through quenching and tempering.
 */
namespace Ralvero.VALVARIO.KMLib {
  /// <summary> 熱処理 </summary>
  public enum HeatTreatmentType {
    Untreat,
    Normalizing,
    Annealing,
    QuenchingTempering,
  }
}
