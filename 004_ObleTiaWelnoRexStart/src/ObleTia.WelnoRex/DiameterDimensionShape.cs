/*
 * Read-only view of a diameter dimension given by its two end points. It covers per-end dimension
 * line and arrow settings, length formatting and the AddRPhi flag. Unlike ArcDimensionShape, it
 * exposes no projection line or styling members.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A diameter dimension: the diameter of a circle through two points.</summary>
    public abstract class DiameterDimensionShape : DimensionShape
    {
        public abstract Point2d StartPoint { get; }

        public abstract Point2d EndPoint { get; }

        public abstract bool ShowStartDimensionLine { get; }

        public abstract bool ShowEndDimensionLine { get; }

        public abstract ArrowType StartArrowType { get; }

        public abstract ArrowType EndArrowType { get; }

        public abstract double StartArrowSize { get; }

        public abstract double EndArrowSize { get; }

        public abstract PointedArrowSizePosition StartPointedArrowSizePosition { get; }

        public abstract PointedArrowSizePosition EndPointedArrowSizePosition { get; }

        public abstract bool UseStartPointedArrowUserAngle { get; }

        public abstract bool UseEndPointedArrowUserAngle { get; }

        public abstract double StartPointedArrowUserAngle { get; }

        public abstract double EndPointedArrowUserAngle { get; }

        public abstract bool StartArrowSizeEqualTextHeight { get; }

        public abstract bool EndArrowSizeEqualTextHeight { get; }

        public abstract double StartOutsideLength { get; }

        public abstract double EndOutsideLength { get; }

        /// <summary>
        /// Length text is described by format type, scale and rounding. DimensionSettings also has
        /// LengthPrecision, which this shape does not expose.
        /// </summary>
        public abstract LengthUnitFormatType LengthUnitFormatType { get; }

        public abstract double LengthScale { get; }

        public abstract double LengthRound { get; }

        public abstract DimensionSeparateTextType SeparateText { get; }

        public abstract bool AddRPhi { get; }
    }
}
