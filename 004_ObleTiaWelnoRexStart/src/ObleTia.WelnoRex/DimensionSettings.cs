/*
 * Read-only set of dimension settings. It covers the dimension line and arrows, projection lines,
 * length and angle formatting, text placement, tolerances, inside and post texts, colours and line
 * styles, and automatic placement. Every member is an abstract getter. Many names recur on
 * ArcDimensionShape and DiameterDimensionShape, which carry a subset for one shape. A few members
 * here, such as LengthPrecision and ArrowPosition, have no counterpart on those shapes.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The settings of dimensions.</summary>
    public abstract class DimensionSettings : ShapeSettings
    {
        /// <summary>
        /// Members with Start and End prefixes come in pairs, one for each end of the dimension
        /// line.
        /// </summary>
        public abstract bool ShowStartDimensionLine { get; }

        public abstract bool ShowEndDimensionLine { get; }

        public abstract ArrowType StartArrowType { get; }

        public abstract ArrowType EndArrowType { get; }

        public abstract double StartArrowSize { get; }

        public abstract double EndArrowSize { get; }

        public abstract DimensionArrowPosition ArrowPosition { get; }

        public abstract double StartOutsideLength { get; }

        public abstract double EndOutsideLength { get; }

        public abstract bool ExtendDimensionLine { get; }

        public abstract bool AlwaysDimensionLineInside { get; }

        public abstract PointedArrowSizePosition StartPointedArrowSizePosition { get; }

        public abstract PointedArrowSizePosition EndPointedArrowSizePosition { get; }

        public abstract bool UseStartPointedArrowUserAngle { get; }

        public abstract bool UseEndPointedArrowUserAngle { get; }

        public abstract double StartPointedArrowUserAngle { get; }

        public abstract double EndPointedArrowUserAngle { get; }

        public abstract bool StartArrowSizeEqualTextHeight { get; }

        public abstract bool EndArrowSizeEqualTextHeight { get; }

        /// <summary>
        /// Projection lines have a mode, a per-end length, extension and visibility, plus the
        /// radial mode that ArcDimensionShape also carries.
        /// </summary>
        public abstract ProjectionLineMode ProjectionLineMode { get; }

        public abstract double StartProjectionLineLength { get; }

        public abstract double EndProjectionLineLength { get; }

        public abstract double StartProjectionLineExtension { get; }

        public abstract double EndProjectionLineExtension { get; }

        public abstract bool ShowStartProjectionLine { get; }

        public abstract bool ShowEndProjectionLine { get; }

        public abstract ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode { get; }

        public abstract bool UseTextColor { get; }

        /// <summary>
        /// Lengths are formatted by type, scale, precision and rounding. Angles are formatted by
        /// AngleUnitFormatType and their own precision, so the two precisions are separate ints.
        /// </summary>
        public abstract LengthUnitFormatType LengthUnitFormatType { get; }

        public abstract double LengthScale { get; }

        public abstract int LengthPrecision { get; }

        public abstract double LengthRound { get; }

        public abstract AngleUnitFormatType AngleUnitFormatType { get; }

        public abstract int AnglePrecision { get; }

        /// <summary>
        /// These six zero flags recur below with a Tolerance prefix, in the same order, for the
        /// tolerance text. The tolerance text also adds ShowToleranceMinusZeroMark.
        /// </summary>
        public abstract bool ShowZero { get; }

        public abstract bool ShowAboveZero { get; }

        public abstract bool ShowFeetZero { get; }

        public abstract bool ShowInchZero { get; }

        public abstract bool ShowDegreeMinuteZero { get; }

        public abstract bool ShowMinuteSecondZero { get; }

        public abstract DimensionSeparateTextType SeparateText { get; }

        public abstract bool AddRPhi { get; }

        public abstract DimensionTextVerticalPosition DimensionTextVerticalPosition { get; }

        public abstract DimensionTextHorizontalPosition DimensionTextHorizontalPosition { get; }

        public abstract double DimensionTextDistance { get; }

        public abstract DimensionTextPositionAngleType DimensionTextAngleType { get; }

        public abstract double DimensionTextAngle { get; }

        public abstract bool DimensionTextFullWidth { get; }

        public abstract ArcSymbolPositionType ArcSymbolPositionType { get; }

        /// <summary>
        /// Tolerances have a type, two length values and two angle values. Like the measured value,
        /// they keep separate precisions for lengths and angles.
        /// </summary>
        public abstract DimensionToleranceType ToleranceType { get; }

        public abstract double Tolerance1 { get; }

        public abstract double Tolerance2 { get; }

        public abstract double ToleranceAngle1 { get; }

        public abstract double ToleranceAngle2 { get; }

        public abstract bool ShowDimensionTextToleranceLimits { get; }

        public abstract int TolerancePrecision { get; }

        public abstract int ToleranceAnglePrecision { get; }

        public abstract bool ShowToleranceZero { get; }

        public abstract bool ShowToleranceAboveZero { get; }

        public abstract bool ShowToleranceFeetZero { get; }

        public abstract bool ShowToleranceInchZero { get; }

        public abstract bool ShowToleranceDegreeMinuteZero { get; }

        public abstract bool ShowToleranceMinuteSecondZero { get; }

        public abstract bool ShowToleranceMinusZeroMark { get; }

        /// <summary>
        /// The tolerance, inside and post texts each have a size ratio and vertical and horizontal
        /// arrange types. The inside and post texts also add a DimensionTextStepType.
        /// </summary>
        public abstract double ToleranceTextSizeRatio { get; }

        public abstract TextVerticalArrangeType ToleranceVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType ToleranceHorizontalArrangeType { get; }

        public abstract bool ToleranceAddParenthesis { get; }

        public abstract DimensionTextStepType InsideTextType { get; }

        public abstract double InsideTextSizeRatio { get; }

        public abstract TextVerticalArrangeType InsideTextVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType InsideTextHorizontalArrangeType { get; }

        public abstract DimensionTextStepType PostTextType { get; }

        public abstract double PostTextSizeRatio { get; }

        public abstract TextVerticalArrangeType PostTextVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType PostTextHorizontalArrangeType { get; }

        /// <summary>
        /// Colour, linetype and linewidth here are items only, without the plain numbers the shapes
        /// expose. Projection lines take their own Use flag and item for each of the three.
        /// </summary>
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }

        public abstract bool UseProjectionLineColor { get; }

        public abstract ColorItem ProjectionLineColor { get; }

        public abstract bool UseProjectionLineLinetype { get; }

        public abstract LinetypeItem ProjectionLineLinetype { get; }

        public abstract bool UseProjectionLineLinewidth { get; }

        public abstract LinewidthItem ProjectionLineLinewidth { get; }

        /// <summary>
        /// AutoArrowPosition and AutoDimensionTextHorizontalPosition are flags set beside the fixed
        /// ArrowPosition and DimensionTextHorizontalPosition values above.
        /// NotSettledArrowPositionMode is a separate enum value.
        /// </summary>
        public abstract bool AutoArrowPosition { get; }

        public abstract bool AutoDimensionTextHorizontalPosition { get; }

        public abstract NotSettledArrowPositionMode NotSettledArrowPositionMode { get; }
    }
}
