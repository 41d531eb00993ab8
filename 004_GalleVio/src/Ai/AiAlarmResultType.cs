/*
 * Three results an AI alarm can take, declared in this order.
 */
namespace GalleVio.Ai
{
    public enum AiAlarmResultType
    {
        Warning,
        正常,
        異常,
    }
}
