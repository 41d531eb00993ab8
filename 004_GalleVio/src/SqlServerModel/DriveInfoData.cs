namespace GalleVio.SqlServerModel
{
    /// <summary>One drive of the server: its free and total space in bytes.</summary>
    public class DriveInfoData
    {
        public long FreeByte { get; set; }
        public long TotalByte { get; set; }
    }
}
