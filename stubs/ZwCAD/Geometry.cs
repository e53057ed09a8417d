// Stand-in for the CAD host's Geometry: points, vectors and matrices in 3-D.
namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>
    /// Holds 3-D points, vectors and 4x4 matrices stored row by row. Transforming a vector reads
    /// only the matrix's upper-left 3x3 part, so any translation in it has no effect.
    /// </summary>
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }

        public static Vector3d ZAxis
        {
            get { return new Vector3d(0, 0, 1); }
        }

        public double DotProduct(Vector3d v)
        {
            return X * v.X + Y * v.Y + Z * v.Z;
        }

        public Vector3d CrossProduct(Vector3d v)
        {
            return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        /// <summary>
        /// A vector has no position, so only the rotation and scale part of the matrix applies.
        /// </summary>
        public Vector3d TransformBy(Matrix3d m)
        {
            return new Vector3d(
                m[0, 0] * X + m[0, 1] * Y + m[0, 2] * Z,
                m[1, 0] * X + m[1, 1] * Y + m[1, 2] * Z,
                m[2, 0] * X + m[2, 1] * Y + m[2, 2] * Z);
        }
    }

    public struct Matrix3d
    {
        private readonly double[] _rows;

        /// <summary>
        /// Sixteen values, row by row.
        /// </summary>
        public Matrix3d(double[] data)
        {
            _rows = (double[])data.Clone();
        }

        public static Matrix3d Identity
        {
            get { return new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
        }

        public double this[int row, int column]
        {
            get { return _rows[row * 4 + column]; }
        }
    }
}
