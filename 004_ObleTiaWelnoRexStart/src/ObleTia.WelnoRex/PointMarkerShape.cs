using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A point marker: a mark of a size at a point. It is drawn solid and thin: it has no linetype nor linewidth.</summary>
    public abstract class PointMarkerShape : Shape
    {
        public abstract Point2d Point { get; }

        public abstract double Angle { get; }

        public abstract double Size { get; }

        public abstract PointMarkerType MarkerType { get; }

        public override LinetypeItem Linetype => null;

        public override LinewidthItem Linewidth => null;

        public override int LinetypeNumber => 0;

        public override int LinewidthNumber => 0;
    }
}
