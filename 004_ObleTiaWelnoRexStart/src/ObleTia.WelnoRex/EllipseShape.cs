/*
 * Abstract full-ellipse curve shape exposing its center, both radii, rotation, area and radius
 * ratio, all read-only.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>An ellipse.</summary>
    public abstract class EllipseShape : CurveShape
    {
        public abstract Point2d Center { get; }

        public abstract double MajorRadius { get; }

        public abstract double MinorRadius { get; }

        public abstract double RotationAngle { get; }

        public abstract double Area { get; }

        public abstract double RadiusRatio { get; }
    }
}
