/*
 * An enum with no members declared; its only value is zero.
 */
namespace GalleVio.Enums
{
    public enum CommentToInfoType
    {
    }
}
