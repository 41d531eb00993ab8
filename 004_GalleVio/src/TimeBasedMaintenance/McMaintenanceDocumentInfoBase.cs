namespace GalleVio.TimeBasedMaintenance
{
    /// <summary>A document attached to a maintenance record (or an accident): which record, which kind, its title (the file name).</summary>
    public class McMaintenanceDocumentInfoBase
    {
        public string Id { get; set; }
        public string McId { get; set; }
        public string MaintenanceId { get; set; }
        public McMaintenanceDocumentType Type { get; set; }
        public string Title { get; set; } = "";
    }
}
