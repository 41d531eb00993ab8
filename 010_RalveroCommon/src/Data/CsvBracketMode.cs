namespace Ralvero.Common.Data
{
    /// <summary>
    /// Which fields Csv puts in quotes: all, only those that need them, or none.
    /// </summary>
    public enum CsvBracketMode
    {
        Always,
        Mix,
        Never,
    }
}
