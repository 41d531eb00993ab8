/*
 * Factory that supplies a new Operation through the IOperation interface.
 */
namespace Ralvero.VALVARIO.KMLib.Operation.Plugin
{
    public static class IOperationMixIn
    {
        public static IOperation CreateInstance()
        {
            return new Operation();
        }
    }
}
