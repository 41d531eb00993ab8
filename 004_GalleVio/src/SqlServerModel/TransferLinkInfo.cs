using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>A transfer link: a robot and the machines it carries work between. The settings are kept as config bytes.</summary>
    [Table]
    public class TransferLinkInfo
    {
        [Column] public string Id { get; set; }
        [Column] public string TransferRobotId { get; set; }
        public List<string> TargetMcIds { get; set; } = new List<string>();
        [Column] public byte[] ConfigBinary { get; set; }

        public TransferLinkInfoConfig GetConfig()
        {
            var config = new TransferLinkInfoConfig();
            if (ConfigBinary != null)
                config.FromConfigBytes(ConfigBinary);
            return config;
        }
    }
}
