namespace GalleVio.Ai
{
    /// <summary>The auto learning of one machine: None while it has not been started.</summary>
    public enum AutoLearningState
    {
        None,
        Learning,
        Completed,
    }
}
