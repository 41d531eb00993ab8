namespace GalleVio.SqlServerModel
{
    /// <summary>The picture of an object-detection learning image.</summary>
    public class ObjectAiLearnImageFile
    {
        public string ImageId { get; set; }
        public string ProjectId { get; set; }
        public byte[] Bytes { get; set; }
    }
}
