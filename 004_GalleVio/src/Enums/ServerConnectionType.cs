/*
 * No members, so ServerConnectionTypeMixIn.Name returns "" for every value.
 */
namespace GalleVio.Enums
{
    public enum ServerConnectionType
    {
    }
}
