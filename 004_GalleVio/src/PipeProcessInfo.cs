namespace GalleVio
{
    /// <summary>The process a machine runs: program, process name, parts and material.</summary>
    public class PipeProcessInfo
    {
        public PipeProcessInfo() { }

        public PipeProcessInfo(PipeProcessInfo src)
        {
            PartsName = src.PartsName;
            PartsNum = src.PartsNum;
            ProcessName = src.ProcessName;
            PrgName = src.PrgName;
            Material = src.Material;
            ImpPotential = src.ImpPotential;
        }

        public string PartsName { get; set; }
        public string PartsNum { get; set; }
        public string ProcessName { get; set; }
        public string PrgName { get; set; }
        public string Material { get; set; }
        public double ImpPotential { get; set; }

        /// <summary>No process: every text empty.</summary>
        public static PipeProcessInfo CreateDefault() =>
            new PipeProcessInfo { PartsName = "", PartsNum = "", ProcessName = "", PrgName = "", Material = "" };
    }
}
