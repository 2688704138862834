using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A half-infinite line: a point and a direction.</summary>
    public abstract class HalfInfiniteLineShape : CurveShape
    {
        public abstract Point2d Point { get; }

        public abstract double Angle { get; }
    }
}
