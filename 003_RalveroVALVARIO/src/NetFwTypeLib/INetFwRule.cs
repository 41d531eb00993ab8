using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    /// <summary>
    /// Windows firewall rule (COM, HNetCfg); only the member the code reads.
    /// </summary>
    [ComImport]
    [Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INetFwRule
    {
        [DispId(1)]
        string Name { [DispId(1)] get; [DispId(1)] set; }
    }
}
