namespace Ralvero.VALVARIO.KMV.Columns
{
    /// <summary>A grid row of one machine's record.</summary>
    public interface IMcColumns
    {
        string McId { get; }
    }
}
