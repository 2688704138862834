/*
 * Declares, as read-only abstract members on DimensionShape, the data of a radius dimension: its
 * two points, the start arrow's kind, size, angle and size options, and how the length is
 * formatted, scaled and rounded.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A radius dimension: the radius of a circle from its center.</summary>
    public abstract class RadiusDimensionShape : DimensionShape
    {
        public abstract Point2d StartPoint { get; }

        public abstract Point2d EndPoint { get; }

        /// <summary>
        /// Arrow and dimension-line options are declared only for the start side; the end point has
        /// none of them.
        /// </summary>
        public abstract bool ShowStartDimensionLine { get; }

        public abstract ArrowType StartArrowType { get; }

        public abstract double StartArrowSize { get; }

        public abstract PointedArrowSizePosition StartPointedArrowSizePosition { get; }

        public abstract bool UseStartPointedArrowUserAngle { get; }

        public abstract double StartPointedArrowUserAngle { get; }

        public abstract bool StartArrowSizeEqualTextHeight { get; }

        public abstract double StartOutsideLength { get; }

        public abstract LengthUnitFormatType LengthUnitFormatType { get; }

        public abstract double LengthScale { get; }

        public abstract double LengthRound { get; }

        public abstract DimensionSeparateTextType SeparateText { get; }

        public abstract bool AddRPhi { get; }
    }
}
