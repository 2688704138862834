using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>An OLE object placed in a frame on a drawing. It draws itself: it has no colour, linetype nor linewidth.</summary>
    public abstract class OleObjectShape : Shape
    {
        public abstract Point2d Point { get; }

        public abstract double Width { get; }

        public abstract double Height { get; }

        public abstract bool FillBackground { get; }

        public abstract ColorItem BackgroundColor { get; }

        public abstract int BackgroundColorNumber { get; }

        public override ColorItem Color => null;

        public override LinetypeItem Linetype => null;

        public override LinewidthItem Linewidth => null;

        public override int ColorNumber => 0;

        public override int LinetypeNumber => 0;

        public override int LinewidthNumber => 0;
    }
}
