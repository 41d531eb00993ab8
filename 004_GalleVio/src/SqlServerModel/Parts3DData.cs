namespace GalleVio.SqlServerModel
{
    /// <summary>The 3D model of a part.</summary>
    public class Parts3DData
    {
        /// <summary>Scale a part's model is shown at unless set otherwise.</summary>
        public const double DefaultScale = 1.0;

        public string PartsNum { get; set; }
        /// <summary>The server file of the model.</summary>
        public string FilePath { get; set; }
    }
}
