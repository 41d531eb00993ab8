/*
 * A search configuration that adds no members to PropertiesConfigBase.
 */
namespace GalleVio.ProductionPlans
{
    public class ProductionPlanSearchConfig : PropertiesConfigBase
    {
    }
}
