namespace GalleVio.SqlServerModel
{
    /// <summary>State of an object-detection learning run.</summary>
    public enum ObjectAiLearnState
    {
        Learning,
        Running,
        Sucess,
        Cancel,
    }
}
