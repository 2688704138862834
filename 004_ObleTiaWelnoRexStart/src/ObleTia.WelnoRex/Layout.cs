/*
 * Abstract layout that places one drawing on a parent drawing with X and Y scales, an angle, and a
 * region shape whose colour, linetype and linewidth it holds. It also converts lengths and angles
 * between world and local units.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A layout: a drawing placed on a drawing at a scale and an angle.</summary>
    public abstract class Layout
    {
        public abstract int ID { get; }

        public abstract string Name { get; }

        public abstract Document Document { get; }

        public abstract int Index { get; set; }

        public abstract double ScaleX { get; set; }

        public abstract double ScaleY { get; set; }

        /// <summary>
        /// Scales appear both as ScaleX and ScaleY and as numerator and denominator pairs.
        /// EnableScaleY is a separate settable flag beside the Y values.
        /// </summary>
        public abstract double ScaleXDenominator { get; set; }

        public abstract double ScaleXNumerator { get; set; }

        public abstract double ScaleYDenominator { get; set; }

        public abstract double ScaleYNumerator { get; set; }

        public abstract bool EnableScaleY { get; set; }

        public abstract double Angle { get; set; }

        public abstract Drawing Drawing { get; }

        public abstract Drawing ParentDrawing { get; }

        public abstract bool IsCurrent { get; }

        public abstract RegionShape Region { get; set; }

        public abstract Point2d BasePoint { get; }

        public abstract Point2d PlacementPoint { get; }

        public abstract ColorItem RegionColor { get; set; }

        public abstract LinetypeItem RegionLinetype { get; set; }

        public abstract LinewidthItem RegionLinewidth { get; set; }

        public abstract bool RegionVisible { get; set; }

        public abstract bool Hide { get; set; }

        /// <summary>
        /// Position can be changed either here or through the Index setter.
        /// </summary>
        public abstract void MoveTo(int index);

        /// <summary>
        /// Converters come in world-to-local and local-to-world pairs for lengths and for angles.
        /// </summary>
        public abstract double ConvertLengthWorldToLocal(double length);

        public abstract double ConvertLengthLocalToWorld(double length);

        public abstract double ConvertAngleWorldToLocal(double angle);

        public abstract double ConvertAngleLocalToWorld(double angle);
    }
}
