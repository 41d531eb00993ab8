namespace GalleVio.ServiceArgses
{
    public class GetPhotoFileResult
    {
        /// <summary> False when the server has no such photo; FileName and Bytes are then empty. </summary>
        public bool Exist { get; set; }
        public string FileName { get; set; } = "";
        public byte[] Bytes { get; set; } = new byte[0];
    }
}
