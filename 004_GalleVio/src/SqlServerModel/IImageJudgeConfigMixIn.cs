using Ralvero.Common.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    /// <summary>The judged area of a picture: a rectangle, or a polygon whose bounding box is the rectangle.</summary>
    public static class IImageJudgeConfigMixIn
    {
        public static bool IsPolygon(this IImageJudgeConfig config) => config.AreaShape == ImageJudgeAreaShape.Polygon && config.AreaPts.Count >= 3;

        /// <summary>Forgets what was computed for the setting (an AI alarm learns again).</summary>
        public static void ResetState(this IImageJudgeConfig config)
        {
            if (config is ImageAiAlarmConfig aiAlarm) aiAlarm.State = default;
        }

        public static List<Point> GetPolygonPts(this IImageJudgeConfig config) => config.AreaPts.ToList();

        /// <summary>The polygon in the coordinates of the picture cut to AreaRect.</summary>
        public static List<Point> GetCroppedPolygonPts(this IImageJudgeConfig config) =>
            config.AreaPts.Select(p => new Point(p.X - config.AreaRect.X, p.Y - config.AreaRect.Y)).ToList();

        /// <summary>Keeps the points inside a picture of <paramref name="imageSize"/>; AreaRect becomes their bounding box.</summary>
        public static void SetPolygon(this IImageJudgeConfig config, IEnumerable<Point> pts, Size imageSize)
        {
            config.AreaPts = pts.Select(p => new Point(System.Math.Min(System.Math.Max(p.X, 0), imageSize.Width), System.Math.Min(System.Math.Max(p.Y, 0), imageSize.Height))).ToList();
            if (config.AreaPts.Count == 0)
                return;
            var minX = config.AreaPts.Min(p => p.X);
            var minY = config.AreaPts.Min(p => p.Y);
            config.AreaRect = new Rectangle(minX, minY, config.AreaPts.Max(p => p.X) - minX, config.AreaPts.Max(p => p.Y) - minY);
        }

        /// <summary>Text that changes whenever the judged area changes (for caching what was computed on it).</summary>
        public static string GetAreaKey(this IImageJudgeConfig config) =>
            config.IsPolygon() ? "P:" + string.Join(";", config.AreaPts.Select(ToStr)) : "R:" + ToStr(config.AreaRect);

        /// <summary>Keeps the area in the ini as "x, y[, w, h]" texts, the form the drawing converters read back.</summary>
        public static void AddArea<T>(this IniFlow<T> flow, IImageJudgeConfig config)
        {
            flow.AddRead(() =>
            {
                config.AreaShape = flow.Ini.GetValue("AreaShape", ImageJudgeAreaShape.Rect);
                config.AreaRect = flow.Ini.GetValue("AreaRect", Rectangle.Empty);
                config.AreaPts = flow.Ini.GetValue("AreaPts", new List<string>()).Select(x => (Point)Converter<Point>().ConvertFromInvariantString(x)).ToList();
            });
            flow.AddWrite(() =>
            {
                flow.Ini.SetValue("AreaShape", config.AreaShape);
                flow.Ini.SetValue("AreaRect", ToStr(config.AreaRect));
                flow.Ini.SetValue("AreaPts", config.AreaPts.Select(ToStr).ToList());
            });
        }

        static TypeConverter Converter<TValue>() => TypeDescriptor.GetConverter(typeof(TValue));
        static string ToStr(Point p) => Converter<Point>().ConvertToInvariantString(p);
        static string ToStr(Rectangle r) => Converter<Rectangle>().ConvertToInvariantString(r);
    }
}
