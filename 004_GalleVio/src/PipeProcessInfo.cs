/*
 * Holds a machine's process and persists it through ConfigBase, building a new IniFlow on each
 * read or write. The copy constructor copies all six values. CreateDefault differs from the
 * parameterless constructor only in setting the texts to empty rather than leaving them null.
 */
using Ralvero.Common.Data;

namespace GalleVio
{
    /// <summary>The process a machine runs: program, process name, parts and material.</summary>
    public class PipeProcessInfo : ConfigBase
    {
        /// <summary>
        /// Leaves the five strings null and ImpPotential 0; use CreateDefault for empty strings.
        /// </summary>
        public PipeProcessInfo() { }

        /// <summary>
        /// Copies all six properties; a null src throws NullReferenceException.
        /// </summary>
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

        IniFlow<PipeProcessInfo> Flow
        {
            get
            {
                // Each Add pairs a property with "" or 0.0; keep this list in step with the
                // properties and the copy constructor.
                var flow = new IniFlow<PipeProcessInfo>(this);
                flow.Add(x => x.PartsName, "");
                flow.Add(x => x.PartsNum, "");
                flow.Add(x => x.ProcessName, "");
                flow.Add(x => x.PrgName, "");
                flow.Add(x => x.Material, "");
                flow.Add(x => x.ImpPotential, 0.0);
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        /// <summary>
        /// Passes the all flag to the flow unchanged.
        /// </summary>
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        /// <summary>No process: every text empty.</summary>
        public static PipeProcessInfo CreateDefault() =>
            new PipeProcessInfo { PartsName = "", PartsNum = "", ProcessName = "", PrgName = "", Material = "" };
    }
}
