/*
 * Lists the kinds of document attached to a maintenance record.
 */
namespace GalleVio.TimeBasedMaintenance
{
    public enum McMaintenanceDocumentType
    {
        Report,
        Illustration,
        Broken,
        Quotation,
        Manual,
    }
}
