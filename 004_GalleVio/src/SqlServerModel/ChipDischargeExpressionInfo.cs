/*
 * Declares an empty class with no members of its own.
 */
namespace GalleVio.SqlServerModel
{
    public class ChipDischargeExpressionInfo
    {
    }
}
