/*
 * Declares the abstract point-marker values that a ShapeSettings subclass exposes: colour, mark
 * type, angle and size.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The settings of point markers.</summary>
    public abstract class PointMarkerSettings : ShapeSettings
    {
        public abstract ColorItem Color { get; }

        public abstract PointMarkerType MarkerType { get; }

        public abstract double Angle { get; }

        public abstract double Size { get; }
    }
}
