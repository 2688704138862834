/*
 * Abstract geometry helper that builds Point2d values, compares parameters, radian angles and
 * scales through dedicated methods, converts between degrees and radians, and wraps angles in
 * degrees or radians.
 */
namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>Geometric calculations.</summary>
    public abstract class Geometry
    {
        public abstract Point2d CreatePoint(double x, double y);

        public abstract bool IsParameterEquals(double parameter1, double parameter2);

        public abstract bool IsRadianEquals(double angle1, double angle2);

        public abstract bool IsScaleEquals(double scale1, double scale2);

        public abstract double DegreeToRadian(double degree);

        public abstract double RadianToDegree(double radian);

        public abstract double WrapAngleTo360(double degree);

        public abstract double WrapAngleTo2PI(double radian);
    }
}
