namespace ObleTia.WelnoRex
{
    /// <summary>The settings of lines, circles and the other basic shapes.</summary>
    public abstract class BasicShapeSettings : ShapeSettings
    {
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }
    }
}
