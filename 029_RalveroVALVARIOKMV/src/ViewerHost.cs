/*
 * Holds no state of its own. Each property reads Program's static members at the moment of the
 * call, and each method forwards to Program or builds a new object, so plug-ins always see the
 * viewer's current service, config and paths.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.VALVARIO.KMV.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>The viewer as the plug-ins see it (ViewerPluginBase.Program.Viewer): Program's parts.</summary>
    public class ViewerHost : IViewer
    {
        public IWebService Service => Program.Service;
        /// <summary>
        /// Reads through Program.Service, so it throws NullReferenceException while Service is
        /// null.
        /// </summary>
        public ServerInfo ServerInfo => Program.Service.ServerInfo;
        public IViewerConfig Config => Program.Config;
        public IDbManager DbManager => Program.DbManager;
        public string ExePath => Program.ExePath;
        public string DocPath => Program.DocPath;
        public string TempPath => Program.TempDir;

        public void AddChildForm(Form form) => Program.AddChildForm(form);

        /// <summary>The open menu's items (the viewer's and its plug-ins'); before the menu opens, the plug-ins' items.</summary>
        public IList<KMLib.MenuItem> GetMenuItems() =>
            (IList<KMLib.MenuItem>)Program.MainForm?.MdiChildren.OfType<MenuForm>().FirstOrDefault()?.GetMenuItems() ?? Program.PluginMng.GetMenuItems();

        /// <summary>
        /// Builds and refreshes a new MachineInfos on every call, and nothing is cached, so each
        /// call reads the machines again.
        /// </summary>
        public IMachineInfos GetMachineInfos(bool myCompanyOnly)
        {
            var mcs = new MachineInfos();
            mcs.Refresh(myCompanyOnly);
            return mcs;
        }

        public IMachineInfos GetMachineInfos(bool myCompanyOnly, bool forToolMaker, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker)
        {
            var mcs = new MachineInfos();
            mcs.Refresh(myCompanyOnly, forToolMaker, enableOnly, strokesRefresh, addDataDisclosureToMaker);
            return mcs;
        }

        /// <summary>
        /// Uses the wider filter, myCompanyOnly false, and copies the refreshed set into a new
        /// List.
        /// </summary>
        public List<MachineInfo> GetMachineInfosAndRefresh() => GetMachineInfos(false).ToList();

        /// <summary>
        /// Each call creates a new edit sequence for the given device and shows it with owner as
        /// its parent window.
        /// </summary>
        public void EditEdgeDevicePosition(IWin32Window owner, EdgeDeviceMngInfo info, double zoom, MapType mapType) =>
            new EdgeDevicePositionEditSeq(info, zoom, mapType).Show(owner);

        public void EditEnOceanSensorPosition(IWin32Window owner, EnOceanSensorInfo info, double zoom, MapType mapType) =>
            new EnOceanSensorPositionEditSeq(info, zoom, mapType).Show(owner);
    }
}
