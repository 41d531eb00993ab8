/*
 * COM interop rule interface that adds a Name property, using dispatch id 1 for both get and set.
 */
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    [ComImport]
    [Guid("9C27C8DA-189B-4DDE-89F7-8B39A316782C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INetFwRule2 : INetFwRule
    {
        [DispId(1)]
        string Name { [DispId(1)] get; [DispId(1)] set; }
    }
}
