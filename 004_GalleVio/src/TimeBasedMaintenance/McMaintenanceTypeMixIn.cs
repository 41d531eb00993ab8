/*
 * Names each maintenance type from PipeApp.ResStr entries kept under the enum's name.
 */
using Ralvero.Common.Data;

namespace GalleVio.TimeBasedMaintenance
{
    public static class McMaintenanceTypeMixIn
    {
        static readonly EnumInfo<McMaintenanceType> Info = new EnumInfo<McMaintenanceType>(PipeApp.ResStr, nameof(McMaintenanceType));

        public static string Name(this McMaintenanceType type) => Info[type].GetName();
    }
}
