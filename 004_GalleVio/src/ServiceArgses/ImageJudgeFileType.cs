namespace GalleVio.ServiceArgses
{
    /// <summary>The kind of a result image of an image judge (the judge's files, by file name).</summary>
    public enum ImageJudgeFileType
    {
        BlankResult,
        ReferenceDiff,
        BlumtsReferenceDiff,
    }
}
