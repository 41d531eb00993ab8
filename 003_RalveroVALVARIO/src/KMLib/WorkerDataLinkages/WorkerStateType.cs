/*
 * Worker states; Unknown is last, so NotExist is the default 0.
 */
namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public enum WorkerStateType
    {
        NotExist, Exists, Unknown
    }
}
