/*
 * Describes a camera's picture-judging setting per machine, including the judged area, which the
 * mix-in reads as either a rectangle or a polygon.
 */
namespace GalleVio.SqlServerModel
{
    /// <summary>A picture-judging setting of a camera (AI alarm, chip detection ...), stored per machine.</summary>
    public interface IImageJudgeConfig
    {
        string Id { get; set; }
        string McId { get; set; }
        string RemoteMcId { get; set; }
        int CameraIndex { get; set; }
        string Name { get; set; }
        bool JudgeEnabled { get; set; }
        System.DateTimeOffset UpdateDate { get; set; }
        IImageJudgeConfig Clone();
        void Validate();
        /// <summary>
        /// Polygon counts only with three or more AreaPts; otherwise AreaRect is the area.
        /// </summary>
        ImageJudgeAreaShape AreaShape { get; set; }
        System.Drawing.Rectangle AreaRect { get; set; }
        System.Collections.Generic.List<System.Drawing.Point> AreaPts { get; set; }
    }
}
