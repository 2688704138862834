/*
 * Read-only view of an arc dimension. It gives the measured arc by centre, radius and start and
 * end angles, and describes how the dimension line, arrows, projection lines, length text and
 * projection line styling are drawn. Every member is an abstract getter, so nothing can be changed
 * through this type. Most settings come as Start/End pairs, one for each end of the dimension
 * line.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>An arc dimension: the length of an arc.</summary>
    public abstract class ArcDimensionShape : DimensionShape
    {
        public abstract Point2d CenterPoint { get; }

        public abstract double Radius { get; }

        public abstract double StartAngle { get; }

        public abstract double EndAngle { get; }

        public abstract double ProjectionLineLength { get; }

        public abstract bool ShowStartDimensionLine { get; }

        public abstract bool ShowEndDimensionLine { get; }

        /// <summary>
        /// Each end's arrow has a type, a size, a pointed-arrow size position, a user angle with
        /// its own Use flag, and an ...EqualTextHeight flag beside the size.
        /// </summary>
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

        public abstract ProjectionLineMode ProjectionLineMode { get; }

        public abstract double StartProjectionLineOffset { get; }

        public abstract double EndProjectionLineOffset { get; }

        public abstract double StartProjectionLineExtension { get; }

        public abstract double EndProjectionLineExtension { get; }

        public abstract bool ShowStartProjectionLine { get; }

        public abstract bool ShowEndProjectionLine { get; }

        public abstract ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode { get; }

        public abstract LengthUnitFormatType LengthUnitFormatType { get; }

        public abstract double LengthScale { get; }

        public abstract double LengthRound { get; }

        public abstract DimensionSeparateTextType SeparateText { get; }

        public abstract ArcSymbolPositionType ArcSymbolPositionType { get; }

        /// <summary>
        /// Projection line styling comes as a Use flag with a ColorItem, LinetypeItem or
        /// LinewidthItem, and again as plain numbers below. A colour number maps back to its item
        /// through the document's ColorItemCollection.GetColorByNumber.
        /// </summary>
        public abstract bool UseProjectionLineColor { get; }

        public abstract ColorItem ProjectionLineColor { get; }

        public abstract bool UseProjectionLineLinetype { get; }

        public abstract LinetypeItem ProjectionLineLinetype { get; }

        public abstract bool UseProjectionLineLinewidth { get; }

        public abstract LinewidthItem ProjectionLineLinewidth { get; }

        public abstract int ProjectionLineColorNumber { get; }

        public abstract int ProjectionLineLinetypeNumber { get; }

        public abstract int ProjectionLineLinewidthNumber { get; }
    }
}
