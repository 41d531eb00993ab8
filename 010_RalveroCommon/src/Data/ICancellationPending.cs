/*
 * A single read-only flag, CancellationPending, that tells code whether it should stop.
 */
namespace Ralvero.Common.Data
{
    public interface ICancellationPending
    {
        bool CancellationPending { get; }
    }
}
