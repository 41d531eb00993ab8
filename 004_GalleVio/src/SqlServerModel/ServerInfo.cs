namespace GalleVio.SqlServerModel
{
    /// <summary>What the server tells a login about its account and the support desk.</summary>
    public class ServerInfo
    {
        /// <summary>The login may see at least one machine.</summary>
        public bool AccessableMcExists { get; set; }
        /// <summary>The login's company makes machines (or tools).</summary>
        public bool IsMachineMaker { get; set; }
        public bool IsToolMaker { get; set; }
        public bool TchmoreDistributionEnabled { get; set; }
        public bool Tchmore2DistributionEnabled { get; set; }
        public string SupportMailAddress { get; set; } = "";
        public string SupportPhone { get; set; } = "";
    }
}
