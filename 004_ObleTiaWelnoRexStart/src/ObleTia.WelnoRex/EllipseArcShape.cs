/*
 * Abstract elliptic-arc curve shape exposing its center, major and minor radii, rotation, start
 * and end angles, direction flag and radius ratio, all read-only.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>An elliptic arc.</summary>
    public abstract class EllipseArcShape : CurveShape
    {
        public abstract Point2d Center { get; }

        public abstract double MajorRadius { get; }

        public abstract double MinorRadius { get; }

        public abstract double RotationAngle { get; }

        public abstract double StartAngle { get; }

        public abstract double EndAngle { get; }

        public abstract bool CounterClockwise { get; }

        public abstract double RadiusRatio { get; }
    }
}
