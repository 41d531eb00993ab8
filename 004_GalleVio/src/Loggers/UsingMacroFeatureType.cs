namespace GalleVio.Loggers
{
    /// <summary>The feature that reads or writes a macro variable.</summary>
    public enum UsingMacroFeatureType
    {
        RemoteCamera,
    }
}
