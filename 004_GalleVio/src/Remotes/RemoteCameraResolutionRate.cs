/*
 * An enum with no named members declared.
 */
namespace GalleVio.Remotes
{
    public enum RemoteCameraResolutionRate
    {
    }
}
