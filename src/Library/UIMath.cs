using System;
using ZwSoft.ZwCAD.Geometry;

namespace Library
{
    public class UIMath
    {
        /// <summary>
        /// Converts a given Dec value to a string Hex value.
        /// </summary>
        /// <param name="dec">The decimal value to be converted</param>
        /// <param name="digits">The number of digits to be returned</param>
        public static string DecToHex(int dec, int digits)
        {
            // The "X" format pads with leading zeros up to the digit count but never truncates, so
            // DecToHex(255, 4) gives "00FF".
            string fmt = "X" + digits.ToString();
            return dec.ToString(fmt);
        }

        /// <summary>
        /// Converts a given Hex value to a Dec value.
        /// </summary>
        /// <param name="hexval">The hex value to be converted</param>
        public static long HexToDec(string hexval)
        {
            // HexNumber does not accept a "0x" prefix. Input that is not hexadecimal throws
            // FormatException.
            return long.Parse(hexval, System.Globalization.NumberStyles.HexNumber);
        }

        public static double Atan(double y, double x)
        {
            // For positive x the result is the plain arctangent, in the range (-π/2, π/2).
            if (x > 0.0)
            {
                return Math.Atan(y / x);
            }
            else if (x < 0.0)
            {
                return Math.Atan(y / x) - Math.PI;
            }
            else if (y > 0.0)
            {
                return Math.PI / 2;
            }
            else if (y < 0.0)
            {
                return -Math.PI / 2;
            }
            else
            {
                // When both x and y are zero the result is 0 rather than an exception.
                return 0.0;
            }
        }

        /// <summary>
        /// Compute the Angle for the mid point of the line which is defined by two
        /// points, measured against an x direction in a UCS.
        /// </summary>
        /// <param name="startPoint">First point</param>
        /// <param name="endPoint">Second point</param>
        /// <param name="xdir">X direction the angle is measured from</param>
        /// <param name="ucs">Matrix of the UCS which contains the line defined by the two points</param>
        public static double ComputeAngle(Point3d startPoint, Point3d endPoint, Vector3d xdir, Matrix3d ucs)
        {
            // This is half of the start-to-end vector. Scaling a and c by the same factor leaves
            // the angle unchanged, so the halving does not affect the result.
            Vector3d midBaseVec = new Vector3d(
                                    (endPoint.X - startPoint.X) / 2,
                                    (endPoint.Y - startPoint.Y) / 2,
                                    (endPoint.Z - startPoint.Z) / 2);

            // a is the component of the line along xdir, the cosine side of the angle.
            double a = midBaseVec.DotProduct(xdir);

            Vector3d zdir = Vector3d.ZAxis;
            // Carrying the Z axis through the UCS matrix gives the normal of the plane that
            // contains the line.
            zdir = zdir.TransformBy(ucs);

            // Normal × xdir is the in-plane perpendicular to xdir, so c is the sine side of the
            // angle.
            double c = zdir.CrossProduct(xdir).DotProduct(midBaseVec);
            return Atan(c, a);
        }
    }
}
