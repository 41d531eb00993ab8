/*
 * Place groupings, General, and Month, Day and DayHour, which GroupTypeMixIn treats as date
 * groupings.
 */
namespace GalleVio.FactoryComparison
{
    public enum GroupType
    {
        None,
        Enterprise,
        Company,
        Factory,
        Building,
        Line,
        General,
        Month,
        Day,
        DayHour,
    }
}
