namespace GalleVio.AzureDb
{
    /// <summary>カメラ画像1枚の記録。</summary>
    public class Photo
    {
        public string WorkPartsNo { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string MainPrgNo { get; set; } = "";
        public int ToolNo { get; set; }
    }
}
