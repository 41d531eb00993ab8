/*
 * No members are declared, so its default is an unnamed zero.
 */
namespace GalleVio.Enums
{
    public enum RetryType
    {
    }
}
