/*
 * Circle whose centre, radius and area are read-only; Diameter is the only settable member.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A circle.</summary>
    public abstract class CircleShape : CurveShape
    {
        public abstract Point2d Center { get; }

        public abstract double Radius { get; }

        public abstract double Diameter { get; set; }

        public abstract double Area { get; }
    }
}
