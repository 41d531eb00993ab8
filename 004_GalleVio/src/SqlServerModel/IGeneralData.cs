namespace GalleVio.SqlServerModel
{
    /// <summary>Where a DWH record comes from: the machine and its place, which every record carries.</summary>
    public interface IGeneralData
    {
        string McId { get; set; }
        string Country { get; set; }
        string Company { get; set; }
        string Factory { get; set; }
        string Building { get; set; }
        string LineName { get; set; }
        string EquipmentName { get; set; }
    }

    public static class IGeneralDataMixIn
    {
        /// <summary>Takes the machine and place of <paramref name="src"/>; a null source leaves the record as it is.</summary>
        public static void CopyFromGeneralData(this IGeneralData data, IGeneralData src)
        {
            if (src == null)
                return;
            data.McId = src.McId;
            data.Country = src.Country;
            data.Company = src.Company;
            data.Factory = src.Factory;
            data.Building = src.Building;
            data.LineName = src.LineName;
            data.EquipmentName = src.EquipmentName;
        }
    }
}
