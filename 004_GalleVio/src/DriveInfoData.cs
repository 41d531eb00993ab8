namespace GalleVio
{
    /// <summary> A drive of the server and its space. </summary>
    public class DriveInfoData
    {
        public string Name { get; set; } = "";
        public long FreeByte { get; set; }
        public long TotalByte { get; set; }
    }
}
