/*
 * Chooses between two kinds of historical data. Because no values are given, ProcessTime is 0 and
 * CycleTime is 1.
 */
namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis {
  public enum HistoricalDataType {
    ProcessTime,
    CycleTime,
  }
}
