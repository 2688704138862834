namespace ObleTia.WelnoRex
{
    /// <summary>A shape of a drawing.</summary>
    public abstract class Shape
    {
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }

        public abstract int ColorNumber { get; }

        public abstract int LinetypeNumber { get; }

        public abstract int LinewidthNumber { get; }
    }
}
