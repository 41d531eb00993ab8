namespace GalleVio.ServiceArgses
{
<<<<<<< HEAD
    public enum UpdateMcAccidentErr
    {
        OK,
        /// <summary> The accident changed or went away on the server: read it again. </summary>
=======
    /// <summary>How an accident update ended.</summary>
    public enum UpdateMcAccidentErr
    {
        OK,
>>>>>>> gallevio
        NeedsReLoad,
        DocumentStorageUpdateException,
        ServerException,
        UnknowException,
    }
}
