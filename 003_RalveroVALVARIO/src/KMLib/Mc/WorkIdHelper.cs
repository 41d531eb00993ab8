/*
 * Holds one shared constant, MaxCount, set to ten.
 */
namespace Ralvero.VALVARIO.KMLib.Mc
{
    public static class WorkIdHelper
    {
        public const int MaxCount = 10;
    }
}
