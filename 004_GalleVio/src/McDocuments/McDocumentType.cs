namespace GalleVio.McDocuments
{
    /// <summary> What a document filed for a machine is. </summary>
    public enum McDocumentType
    {
        Attachment,
    }
}
