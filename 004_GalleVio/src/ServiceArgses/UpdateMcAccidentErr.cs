namespace GalleVio.ServiceArgses
{
    public enum UpdateMcAccidentErr
    {
        OK,
        /// <summary> The accident changed or went away on the server: read it again. </summary>
        NeedsReLoad,
        DocumentStorageUpdateException,
        ServerException,
        UnknowException,
    }
}
