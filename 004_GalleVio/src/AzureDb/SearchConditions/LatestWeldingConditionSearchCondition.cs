/*
 * Inherits every welding condition filter and adds none.
 */
using System.Collections.Generic;
namespace GalleVio.AzureDb.SearchConditions
{
    public class LatestWeldingConditionSearchCondition : WeldingConditionSearchCondition
    {
    }
}
