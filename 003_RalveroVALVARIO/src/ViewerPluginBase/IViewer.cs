using System.Collections.Generic;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using Ralvero.Valvario.KMC.Plugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Plugin;

namespace Ralvero.VALVARIO.ViewerPluginBase
{
    /// <summary>The viewer as its plug-ins see it (Program.Viewer).</summary>
    public interface IViewer
    {
        IWebService Service { get; }
        ServerInfo ServerInfo { get; }
        IViewerConfig Config { get; }
        IDbManager DbManager { get; }
        string ExePath { get; }
        string DocPath { get; }
        string TempPath { get; }

        /// <summary>Shows the form as an MDI child of the viewer's main window.</summary>
        void AddChildForm(Form form);

        /// <summary>The menu items of the viewer and of its plug-ins.</summary>
        IList<KMLib.MenuItem> GetMenuItems();

        /// <summary>The machines the user can see, read anew.</summary>
        IMachineInfos GetMachineInfos(bool myCompanyOnly);
        IMachineInfos GetMachineInfos(bool myCompanyOnly, bool forToolMaker, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker);

        /// <summary>The machine list read anew from the server.</summary>
        List<MachineInfo> GetMachineInfosAndRefresh();

        void EditEdgeDevicePosition(IWin32Window owner, EdgeDeviceMngInfo info, double zoom, MapType mapType);
        void EditEnOceanSensorPosition(IWin32Window owner, EnOceanSensorInfo info, double zoom, MapType mapType);
    }

    /// <summary>The viewer settings the plug-ins read.</summary>
    public interface IViewerConfig
    {
        bool DeveloperDebug { get; }
        string UserMailAddress { get; }
    }
}
