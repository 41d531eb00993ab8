/*
 * Reuses the measurement start/end search with MessageType preset to McPowerOnOff.
 */
namespace GalleVio.AzureDb.SearchConditions
{
    public class McPowerOnOffSearchCondition : MeasStartEndSearchCondition
    {
        public McPowerOnOffSearchCondition() : base(MessageType.McPowerOnOff) { }
    }
}
