/*
 * Linkage states; None is the default 0 and WorkerExist is 2.
 */
namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public enum WorkerLinkageStateType
    {
        None, NonWorker, WorkerExist
    }
}
