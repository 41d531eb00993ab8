/*
 * Direction enums for placing things on sides or corners, with extension methods that tell which
 * edge a Way8 or Way9 lies on and mirror a Way8 top to bottom or left to right. The methods keep
 * no state and depend only on the value passed.
 */
namespace Ralvero.Common.Data
{
    public enum Way2H { Left, Center, Right }

    public enum Way4 { LeftCenter, TopCenter, RightCenter, BottomCenter }

    /// <summary>
    /// Members run clockwise from TopLeft, so their numeric values follow the ring of directions,
    /// not reading order.
    /// </summary>
    public enum Way8 { TopLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Left }

    /// <summary>
    /// Members follow a 3x3 grid row by row; Center lies on no edge, so every Is method below
    /// returns false for it.
    /// </summary>
    public enum Way9 { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public static partial class WayMixIn
    {
        public static bool IsTop(this Way8 way) => way == Way8.TopLeft || way == Way8.Top || way == Way8.TopRight;
        public static bool IsBottom(this Way8 way) => way == Way8.BottomLeft || way == Way8.Bottom || way == Way8.BottomRight;
        public static bool IsLeft(this Way8 way) => way == Way8.TopLeft || way == Way8.Left || way == Way8.BottomLeft;
        public static bool IsRight(this Way8 way) => way == Way8.TopRight || way == Way8.Right || way == Way8.BottomRight;

        /// <summary>The way mirrored top to bottom.</summary>
        public static Way8 ReverseV(this Way8 way)
        {
            switch (way)
            {
                case Way8.TopLeft: return Way8.BottomLeft;
                case Way8.Top: return Way8.Bottom;
                case Way8.TopRight: return Way8.BottomRight;
                case Way8.BottomLeft: return Way8.TopLeft;
                case Way8.Bottom: return Way8.Top;
                case Way8.BottomRight: return Way8.TopRight;
                // Left and Right lie on neither the top nor the bottom row, so ReverseV(Right)
                // gives Right.
                default: return way;
            }
        }

        /// <summary>The way mirrored left to right.</summary>
        public static Way8 ReverseH(this Way8 way)
        {
            switch (way)
            {
                case Way8.TopLeft: return Way8.TopRight;
                case Way8.Left: return Way8.Right;
                case Way8.BottomLeft: return Way8.BottomRight;
                case Way8.TopRight: return Way8.TopLeft;
                case Way8.Right: return Way8.Left;
                case Way8.BottomRight: return Way8.BottomLeft;
                // Top and Bottom sit in the middle column and come back unchanged.
                default: return way;
            }
        }

        public static bool IsTop(this Way9 way) => way == Way9.TopLeft || way == Way9.Top || way == Way9.TopRight;
        public static bool IsBottom(this Way9 way) => way == Way9.BottomLeft || way == Way9.Bottom || way == Way9.BottomRight;
        public static bool IsLeft(this Way9 way) => way == Way9.TopLeft || way == Way9.Left || way == Way9.BottomLeft;
        public static bool IsRight(this Way9 way) => way == Way9.TopRight || way == Way9.Right || way == Way9.BottomRight;
    }
}
