namespace GalleVio.SqlServerModel
{
    public class ServerInfo
    {
        /// <summary>The signed-in account can reach at least one machine.</summary>
        public bool AccessableMcExists { get; set; }
    }
}
