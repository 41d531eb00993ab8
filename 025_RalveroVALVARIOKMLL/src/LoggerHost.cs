/*
 * ILogger for a logger run on its own. It passes the service and NC plug-ins through from Program
 * and answers network queries. It also owns the lifetime of the ini files given to JoinIni, which
 * Term disposes. Several members return fixed values, such as manager number 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using GalleVio;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KML;
using Ralvero.VALVARIO.NcLib;

namespace Ralvero.VALVARIO.KMLL
{
    /// <summary>
    /// ロガー本体 (what the logger offers to the plug-ins)
    /// </summary>
    public partial class LoggerHost : ILogger
    {
        private readonly List<IniBase> _inis = new List<IniBase>();

        public WebService Service => Program.Service;

        public IList<NcLibBase> NcPlugins => Program.PluginMng.Plugins.OfType<NcLibBase>().ToList();

        /// <summary>
        /// A string that is not a GUID gives null, as does a GUID that no loaded NC plug-in class
        /// has.
        /// </summary>
        public NcLibBase GetNcPlugin(string guid)
            => Guid.TryParse(guid, out var g) ? NcPlugins.FirstOrDefault(x => x.GetType().GUID == g) : null;

        public bool NcPluginInitialized { get; set; }

        /// <summary>
        /// The ini lives as long as the logger and is closed at its end.
        /// </summary>
        public void JoinIni(IniBase ini) => _inis.Add(ini);

        public void PreValidateLoggerConfig(Config config) { }

        /// <summary>
        /// Gives the first Ethernet interface that is up, or null if there is none.
        /// </summary>
        public NetworkInterface GetWiredNic()
            => NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(x => x.NetworkInterfaceType == NetworkInterfaceType.Ethernet && x.OperationalStatus == OperationalStatus.Up);

        /// <summary>
        /// Collects the IPv4 addresses of every interface that is up, with no filter on interface
        /// type.
        /// </summary>
        public List<System.Net.IPAddress> GetLocalIpv4Address()
            => NetworkInterface.GetAllNetworkInterfaces().Where(x => x.OperationalStatus == OperationalStatus.Up)
                .SelectMany(x => x.GetIPProperties().UnicastAddresses).Select(x => x.Address)
                .Where(x => x.AddressFamily == AddressFamily.InterNetwork).ToList();

        /// <summary>
        /// A logger started on its own is number 0.
        /// </summary>
        public int GetLoggerMngNo() => 0;

        public MachineMajorType LoggerMajorType { get; set; } = MachineMajorType.Machine;

        /// <summary>
        /// There is no form-close handling here; the action runs at once.
        /// </summary>
        public void IgnoreFormClose(Action act) => act();

        internal void Term()
        {
            // The list is cleared after disposing, so a second Term disposes nothing again.
            _inis.ForEach(x => x.Dispose());
            _inis.Clear();
        }
    }
}
