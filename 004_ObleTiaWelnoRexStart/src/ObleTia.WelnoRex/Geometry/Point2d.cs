/*
 * Mutable value-type point. Copies are independent, so changing a copy's X or Y leaves the
 * original unchanged.
 */
namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>A point of the plane.</summary>
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
