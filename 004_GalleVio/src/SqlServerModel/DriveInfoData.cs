namespace GalleVio.SqlServerModel
{
    /// <summary> A drive of the server: its free and total size [byte]. </summary>
    public class DriveInfoData
    {
        public long FreeByte { get; set; }
        public long TotalByte { get; set; }
    }
}
