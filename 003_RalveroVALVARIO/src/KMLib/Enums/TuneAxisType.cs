/*
 * Names the X, Y or Z axis for tuning.
 */
namespace Ralvero.VALVARIO.KMLib.Enums {
  public enum TuneAxisType {
    X,
    Y,
    Z,
  }
}
