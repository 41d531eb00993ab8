namespace GalleVio.SqlServerModel
{
    /// <summary>The 3D model of a machine.</summary>
    public class Machine3DData
    {
        public string McId { get; set; }
        /// <summary>The machine's model file; empty when it has none.</summary>
        public string FileName { get; set; } = "";
    }
}
