/*
 * Machine-list access for plugins: two GetMcList forms, one filling an out list with a bool result
 * and one returning the list, plus a call pairing all machine infos with an id list.
 */
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Plugin {
  /// <summary> プラグインから使うDBアクセサ(DbManager) </summary>
  public interface IDbManager {
    bool GetMcList(out List<MachineInfo> list, bool myCompanyOnly, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker);
    List<MachineInfo> GetMcList(bool myCompanyOnly, bool enableOnly, bool strokesRefresh = false, bool addDataDisclosureToMaker = false);
    (List<MachineInfo> mcInfos, List<string> mcIds) GetAllMcInfosAndFullAccessMcIds(bool enableOnly, bool strokesRefresh);
  }
}
