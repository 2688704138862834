using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A geometric tolerance frame at a point.</summary>
    public abstract class ToleranceShape : DimensionShape
    {
        public abstract Point2d Point { get; }

        public abstract string Text { set; }
    }
}
