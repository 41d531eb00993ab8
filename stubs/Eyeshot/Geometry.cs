// Stand-in for the Eyeshot 3D CAD library's geometry types (not available here): points and
// vectors with the arithmetic the callers use. Only the members the code calls.
namespace devDept.Geometry
{
    public class Point3D
    {
        public Point3D() { }
        public Point3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Point3D Origin => new Point3D(0, 0, 0);

        public static Point3D operator +(Point3D a, Point3D b) => new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3D operator /(Point3D a, double d) => new Point3D(a.X / d, a.Y / d, a.Z / d);
        public override string ToString() => $"{X}, {Y}, {Z}";
    }

    public class Vector3D
    {
        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary> b から a へのベクトル </summary>
        public static Vector3D Subtract(Point3D a, Point3D b) => new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }
}
