namespace GalleVio.ServiceArgses
{
    /// <summary>One picture an image judge wrote (reference, difference, result ...), named by its file name.</summary>
    public class ImageJudgeFile
    {
        public string FileName { get; set; }
        public byte[] Bytes { get; set; }
    }
}
