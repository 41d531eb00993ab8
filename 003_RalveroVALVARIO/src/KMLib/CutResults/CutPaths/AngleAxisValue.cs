/*
 * An immutable triple of rotary angles compared by value, used to filter path points by angle and
 * to build the angle list.
 */
namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    /// <summary> 回転軸A、B、Cの角度(度、整数)の組。同じ角度の組は等しい。 </summary>
    public class AngleAxisValue
    {
        public AngleAxisValue(int a, int b, int c)
        {
            A = a;
            B = b;
            C = c;
        }

        public int A { get; }
        public int B { get; }
        public int C { get; }

        /// <summary>
        /// Equals and GetHashCode both use all three angles, so Distinct and Contains merge equal
        /// triples into one.
        /// </summary>
        public override bool Equals(object obj) => obj is AngleAxisValue x && x.A == A && x.B == B && x.C == C;
        public override int GetHashCode() => (A * 397 ^ B) * 397 ^ C;
        public override string ToString() => $"A:{A} B:{B} C:{C}";
    }
}
