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
    WorkStart,
    WorkEnd,
    WorkerIn,
    WorkerOut,
    SuspendStart,
    SuspendEnd,
  }
}
