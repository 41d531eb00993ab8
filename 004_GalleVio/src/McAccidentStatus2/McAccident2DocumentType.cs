namespace GalleVio.McAccidentStatus2
{
    /// <summary>Kind of document attached to an accident report.</summary>
    public enum McAccident2DocumentType
    {
        File,
    }
}
