// Stand-in for the Eyeshot 3D CAD library's geometry types (not available here): points and
// vectors with the arithmetic the callers use, planes, quaternions and matrix transformations as
// plain data. Only the members the code calls.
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
        public static Point3D operator *(Point3D a, double d) => new Point3D(a.X * d, a.Y * d, a.Z * d);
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

    public class Point2D
    {
        public Point2D(double x, double y) { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Plane
    {
        public Plane(Point3D origin, Vector3D axisZ) { Origin = origin; AxisZ = axisZ; }

        public Point3D Origin { get; }
        public Vector3D AxisZ { get; }
    }

    public class Quaternion
    {
        public Quaternion(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double W { get; }
    }

    /// <summary> 3x3 (回転) または 3x4/4x4 (回転と移動) の行列による変換 </summary>
    public class Transformation
    {
        public Transformation(double[,] matrix) { Matrix = (double[,])matrix.Clone(); }

        public double[,] Matrix { get; }

        public void Apply(Point3D p)
        {
            double Row(int r) => Matrix[r, 0] * p.X + Matrix[r, 1] * p.Y + Matrix[r, 2] * p.Z + (Matrix.GetLength(1) > 3 ? Matrix[r, 3] : 0);
            double x = Row(0), y = Row(1), z = Row(2);
            p.X = x; p.Y = y; p.Z = z;
        }
    }
}
