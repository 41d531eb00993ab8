namespace GalleVio.Ai
{
    public enum AiAlarmResultType
    {
        Warning,
    }
}
