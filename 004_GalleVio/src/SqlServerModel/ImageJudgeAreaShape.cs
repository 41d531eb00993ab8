namespace GalleVio.SqlServerModel
{
    /// <summary>How the judged area of a picture is given: a rectangle or a polygon.</summary>
    public enum ImageJudgeAreaShape
    {
        Rect,
        Polygon,
    }
}
