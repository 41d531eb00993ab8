/*
 * COM interop view of the Windows Firewall policy, exposing only its Rules collection under
 * dispatch id 7.
 */
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    [ComImport]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INetFwPolicy2
    {
        INetFwRules Rules { [DispId(7)] get; }
    }
}
