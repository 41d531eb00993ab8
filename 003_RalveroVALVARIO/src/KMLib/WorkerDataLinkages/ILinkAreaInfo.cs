/*
 * Describes a linked area by id, name and work type; the ten id slots Data1 to Data10 have values
 * 0 to 9.
 */
namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public interface ILinkAreaInfo
    {
        WorkerLinkageAreaIdType AreaId { get; }
        string Name { get; }
        AreaWorkType WorkType { get; }
    }

    public enum WorkerLinkageAreaIdType
    {
        Data1,
        Data2,
        Data3,
        Data4,
        Data5,
        Data6,
        Data7,
        Data8,
        Data9,
        Data10
    }
}
