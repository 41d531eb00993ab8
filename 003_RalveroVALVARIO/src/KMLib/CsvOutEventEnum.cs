/*
 * Events that can be written to CSV; WorkStart and WorkEnd carry an IsWork key value of true.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary> CSV出力するイベント </summary>
  public enum CsvOutEventEnum {
    ProcessStart,
    ProcessEnd,
    AlarmApp,
    AlarmDisapp,
    NcPowerOff,
    NcPowerOn,
    PcPowerOn,
    [KeyValue("IsWork", true)]
    WorkStart,
    [KeyValue("IsWork", true)]
    WorkEnd,
    WorkerIn,
    WorkerOut,
    SuspendStart,
    SuspendEnd,
  }
}
