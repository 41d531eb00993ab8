namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// The kinds of file an image judgement stores beside its photo.
    /// </summary>
    public enum ImageJudgeFileType
    {
        BlankResult,
        ReferenceDiff,
        BlumtsReferenceDiff,
    }
}
