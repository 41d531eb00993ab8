/*
 * Tracks a running bounding box of the points given to UpdateSize and reports its extent on each
 * axis as the estimated work size. The minimum starts at float.MaxValue and the maximum at
 * float.MinValue, so the first point sets both.
 */
using System;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public class EstWorkSizeInfo
    {
        #region Private Properties 

        private Point3DF MinPt { get; set; } = new Point3DF(float.MaxValue, float.MaxValue, float.MaxValue);

        private Point3DF MaxPt { get; set; } = new Point3DF(float.MinValue, float.MinValue, float.MinValue);

        #endregion Private Properties 

        #region Methods (3) 

        /// <summary>
        /// Returns (-1, -1, -1) before any update. With isT false, points (1,2,3) and (4,0,5) give
        /// (3,2,2).
        /// </summary>
        public Point3DF GetEstWorkSize()
        {
            if (IsDefault())
            {
                return new Point3DF(-1, -1, -1);
            }
            return new Point3DF(Math.Abs(MaxPt.X - MinPt.X), Math.Abs(MaxPt.Y - MinPt.Y), Math.Abs(MaxPt.Z - MinPt.Z));
        }

        /// <summary>
        /// Only minimum X is checked; it leaves float.MaxValue on the first update.
        /// </summary>
        private bool IsDefault()
        {
            if (MinPt.X.NearlyEquals(float.MaxValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When isT is true the minimum X is set to 0, so the X extent becomes the largest X seen,
        /// measured from 0; a single point with X 30 gives width 30.
        /// </summary>
        public void UpdateSize(Point3DF currentPoint, bool isT)
        {
            float zSize = Math.Min(currentPoint.X, MinPt.X);
            if (isT)
            {
                zSize = 0;
            }
            MinPt = new Point3DF(zSize, Math.Min(currentPoint.Y, MinPt.Y), Math.Min(currentPoint.Z, MinPt.Z));
            MaxPt = new Point3DF(Math.Max(currentPoint.X, MaxPt.X), Math.Max(currentPoint.Y, MaxPt.Y), Math.Max(currentPoint.Z, MaxPt.Z));
        }

        #endregion Methods 
    }
}
