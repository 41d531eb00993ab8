/*
 * COM interop collection of firewall rules. GetEnumerator uses dispatch id -4 and a custom
 * marshaler, so foreach can walk the rules through a .NET IEnumerator.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
namespace NetFwTypeLib
{
    [ComImport]
    [Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface INetFwRules : IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
    }
}
