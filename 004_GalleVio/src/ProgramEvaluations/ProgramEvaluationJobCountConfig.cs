namespace GalleVio.ProgramEvaluations
{
    /// <summary>
    /// A pattern (regular expression) of program rows to count. Value1Min/Value1Max limit the value of its
    /// first group; IsExcludeKomMics leaves out the rows the logger adds itself.
    /// </summary>
    public class ProgramEvaluationJobCountConfig : PropertiesConfigBase
    {
        public ProgramEvaluationJobCountConfig() { }
        public ProgramEvaluationJobCountConfig(string pattern) { Pattern = pattern; }

        public string Pattern { get; set; } = "";
        public bool IsExcludeKomMics { get; set; }
        public bool IncludesEndRowPoint { get; set; }
        public bool CanCalcTime { get; set; }
        public bool IsUnorganizedOnly { get; set; }
        public double? Value1Min { get; set; }
        public double? Value1Max { get; set; }
    }
}
