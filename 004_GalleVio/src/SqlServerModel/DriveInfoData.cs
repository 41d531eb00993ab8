namespace GalleVio.SqlServerModel
{
    public class DriveInfoData
    {
        public long FreeByte { get; set; }
        public long TotalByte { get; set; }
    }
}
