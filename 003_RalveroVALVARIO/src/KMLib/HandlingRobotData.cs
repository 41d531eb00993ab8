/*
 * Plain data holder for two sets of nine floats, one named World and one named User, each with X,
 * Y, Z, W, P, R and three numbered extras.
 */
using Ralvero.Common.UI;
using System.ComponentModel;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// The converter is attached to the class as a whole, so it applies wherever this type is
    /// converted through TypeDescriptor.
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))] //TypeConverter属性を追加
    public class HandlingRobotData
    {
        public float WorldX { get; set; }
        public float WorldY { get; set; }
        public float WorldZ { get; set; }
        public float WorldW { get; set; }
        public float WorldP { get; set; }
        public float WorldR { get; set; }

        public float World1 { get; set; }
        public float World2 { get; set; }
        public float World3 { get; set; }

        public float UserX { get; set; }
        public float UserY { get; set; }
        public float UserZ { get; set; }
        public float UserW { get; set; }
        public float UserP { get; set; }
        public float UserR { get; set; }

        public float User1 { get; set; }
        public float User2 { get; set; }
        public float User3 { get; set; }
    }
}
