using System.Collections.Generic;

namespace GalleVio.SqlServerModel
{
    /// <summary>A machine maker; empty MajorTypes or CountryTypes put no restriction on it.</summary>
    public class MachineMaker
    {
        public List<MachineMajorType> MajorTypes { get; set; } = new List<MachineMajorType>();
        public List<string> CountryTypes { get; set; } = new List<string>();
    }
}
