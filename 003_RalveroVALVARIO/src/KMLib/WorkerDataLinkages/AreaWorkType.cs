/*
 * Area work kinds: None is the default 0, then InsideWork and OutsideWork.
 */
namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public enum AreaWorkType
    {
        None,InsideWork,OutsideWork
    }
}
