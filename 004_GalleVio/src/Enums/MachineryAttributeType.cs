/*
 * Only Unknown is declared, and it is the zero default.
 */
namespace GalleVio.Enums
{
    public enum MachineryAttributeType
    {
        Unknown,
    }
}
