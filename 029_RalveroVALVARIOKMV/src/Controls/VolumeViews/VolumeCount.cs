namespace Ralvero.VALVARIO.KMV.Controls.VolumeViews
{
    /// <summary>
    /// 生産数 (one process on one graph date)
    /// </summary>
    public class VolumeCount
    {
        public int Count { get; set; }
    }
}
