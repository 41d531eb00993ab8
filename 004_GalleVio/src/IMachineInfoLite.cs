/*
 * Read-only ID, major type and names of a machine, its machine shop, representative machine, type
 * and number.
 */
namespace GalleVio
{
    /// <summary>機械の識別に要る最小限の情報。</summary>
    public interface IMachineInfoLite
    {
        string McId { get; }
        MachineMajorType MajorType { get; }
        string Name { get; }
        string MachineShopName { get; }
        string RepresentativeMachineName { get; }
        string MachineTypeName { get; }
        string MachineNo { get; }
    }
}
