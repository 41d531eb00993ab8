/*
 * Kinds of camera; Fa is the only one declared.
 */
namespace GalleVio.Remotes
{
    public enum CameraType
    {
        Fa,
    }
}
