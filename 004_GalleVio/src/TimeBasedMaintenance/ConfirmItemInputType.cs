/*
 * Lists the input kinds of a confirm item: normal, OK, integer, decimal.
 */
namespace GalleVio.TimeBasedMaintenance
{
    public enum ConfirmItemInputType
    {
        Normal,
        Ok,
        Integer,
        Decimal,
    }
}
