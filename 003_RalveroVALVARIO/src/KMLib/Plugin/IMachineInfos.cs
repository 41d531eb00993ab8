/*
 * Describes an indexable list of machine records that can be refreshed with filter flags, lets a
 * user pick one or many machines in a dialog owned by a given window, and looks machines up by id.
 * The IList base gives count and index access over the same items.
 */
using GalleVio;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Plugin
{
    public interface IMachineInfos : IList<MachineInfo>
    {
        bool ProgressEnabled { get; set; }
        void Refresh(bool myCompanyOnly);
        void Refresh(bool myCompanyOnly, bool forToolMaker, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker);
        List<MachineInfo> MyCompanyMcs();
        List<MachineInfo> SelectItems(IWin32Window owner, IList<MachineInfo> selectedMcs = null);
        MachineInfo SelectItem(IWin32Window owner, MachineInfo selectedMc = null, bool majorTypeSelectEnable = true, Func<IMachineInfoLite, bool> selectFilter = null);
        MachineInfo SelectItem(IWin32Window owner, MachineMajorType majorType, MachineInfo selectedMc = null);
        List<MachineInfo> GetItemsFromId(IList<string> ids);
        MachineInfo GetItemFromId(string id);
    }
}
