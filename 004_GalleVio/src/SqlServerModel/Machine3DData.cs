namespace GalleVio.SqlServerModel
{
    /// <summary>The 3D model of a machine.</summary>
    public class Machine3DData
    {
        public string McId { get; set; }
        /// <summary>The server file of the model; empty when the machine has none.</summary>
        public string FileName { get; set; }
    }
}
