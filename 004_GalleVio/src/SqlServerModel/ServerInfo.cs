using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    /// <summary> The server's settings, and what the login account may see (filled in by the client). </summary>
    public class ServerInfo
    {
        /// <summary> The account has machines to look at. </summary>
        public bool AccessableMcExists { get; set; }
        public bool IsMachineMaker { get; set; }
        public bool IsToolMaker { get; set; }
        public bool DeveloperDebug { get; set; }
        /// <summary> Region names (ISO codes such as "JP") where the product logo is shown. </summary>
        public List<string> LogoUseCountryNames { get; set; } = new List<string>();
        public List<RegionInfo> LogoUseCountries => LogoUseCountryNames.Select(x => new RegionInfo(x)).ToList();
        public string SupportMailAddress { get; set; } = "";
        public string SupportPhone { get; set; } = "";
        public bool TchmoreDistributionEnabled { get; set; }
        public bool Tchmore2DistributionEnabled { get; set; }
    }
}
