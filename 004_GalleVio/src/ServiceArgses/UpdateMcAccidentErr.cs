namespace GalleVio.ServiceArgses
{
    /// <summary>How an accident update ended.</summary>
    public enum UpdateMcAccidentErr
    {
        OK,
        NeedsReLoad,
        DocumentStorageUpdateException,
        ServerException,
        UnknowException,
    }
}
