using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A straight line between two points.</summary>
    public abstract class LineShape : CurveShape
    {
        public abstract Point2d StartPoint { get; }

        public abstract Point2d EndPoint { get; }
    }
}
