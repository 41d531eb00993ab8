namespace GalleVio.SqlServerModel
{
    /// <summary>What the server tells the programs about the account's company and its rights.</summary>
    public class ServerInfo
    {
        /// <summary>The account may see at least one machine.</summary>
        public bool AccessableMcExists { get; set; }
        public bool IsMachineMaker { get; set; }
        public bool IsToolMaker { get; set; }
        public bool TchmoreDistributionEnabled { get; set; }
        public bool Tchmore2DistributionEnabled { get; set; }
        public string SupportPhone { get; set; } = "";
        public string SupportMailAddress { get; set; } = "";
        public bool DeveloperDebug { get; set; }
    }
}
