/*
 * Exposes a dimension shape to add-in code through abstract properties that a concrete class
 * implements: the dimension text and its point, the text's font, colour and number format, the
 * tolerance text, the pre, inside and post texts, and arrow placement. Only the texts, the text
 * point and the font name have setters. Every style, format, tolerance and arrow member is
 * read-only here. Several settings appear twice, such as the tolerance's own precision and
 * zero-display flags beside those of the main number.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A dimension: its text, the text's position, the tolerance and the arrows' placement.</summary>
    public abstract class DimensionShape : Shape
    {
        /// <summary>
        /// Settable, unlike AutoDimensionText, which can only be read through this class.
        /// </summary>
        public abstract string DimensionText { get; set; }

        public abstract string DimentionText { get; set; }

        public abstract bool AutoDimensionText { get; }

        public abstract DimensionTextPositionFreeMode DimensionTextPositionFreeMode { get; }

        /// <summary>
        /// Point2d is a struct, so the getter returns a copy. To move the text, assign a whole new
        /// Point2d, because setting X or Y on the returned value does not compile.
        /// </summary>
        public abstract Point2d DimensionTextPoint { get; set; }

        public abstract Point2d DimentionTextPoint { get; set; }

        public abstract bool ExtendDimensionLine { get; }

        public abstract bool AlwaysDimensionLineInside { get; }

        public abstract string FontName { get; set; }

        public abstract bool UseTextColor { get; }

        public abstract ColorItem TextColor { get; }

        public abstract bool Bold { get; }

        public abstract double Slant { get; }

        public abstract double FontHeight { get; }

        public abstract double WidthScale { get; }

        public abstract double Spacing { get; }

        /// <summary>
        /// Separate from TolerancePrecision further down, so the main number and the tolerances
        /// carry their own precision values.
        /// </summary>
        public abstract int Precision { get; }

        public abstract bool ShowZero { get; }

        public abstract bool ShowAboveZero { get; }

        public abstract bool ShowUnitZero1 { get; }

        public abstract bool ShowUnitZero2 { get; }

        public abstract DimensionTextVerticalPosition DimensionTextVerticalPosition { get; }

        public abstract DimensionTextHorizontalPosition DimensionTextHorizontalPosition { get; }

        public abstract double DimensionTextDistance { get; }

        public abstract DimensionTextPositionAngleType DimensionTextAngleType { get; }

        public abstract double DimensionTextAngle { get; }

        public abstract bool DimensionTextFullWidth { get; }

        /// <summary>
        /// ToleranceType comes with two values, Tolerance1 and Tolerance2, plus its own precision,
        /// zero flags, size ratio and arrangement below.
        /// </summary>
        public abstract DimensionToleranceType ToleranceType { get; }

        public abstract double Tolerance1 { get; }

        public abstract double Tolerance2 { get; }

        public abstract bool ShowDimensionTextToleranceLimits { get; }

        public abstract int TolerancePrecision { get; }

        public abstract bool ShowToleranceZero { get; }

        public abstract bool ShowToleranceAboveZero { get; }

        public abstract bool ShowToleranceUnitZero1 { get; }

        public abstract bool ShowToleranceUnitZero2 { get; }

        public abstract bool ShowToleranceMinusZeroMark { get; }

        public abstract double ToleranceTextSizeRatio { get; }

        public abstract TextVerticalArrangeType ToleranceVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType ToleranceHorizontalArrangeType { get; }

        public abstract bool ToleranceAddParenthesis { get; }

        public abstract string PreText { get; set; }

        /// <summary>
        /// Inside and post texts each have a step type, two text slots, a size ratio and vertical
        /// and horizontal arrangement. Only the text slots are settable.
        /// </summary>
        public abstract DimensionTextStepType InsideTextType { get; }

        public abstract string InsideText1 { get; set; }

        public abstract string InsideTex2 { get; set; }

        public abstract double InsideTextSizeRatio { get; }

        public abstract TextVerticalArrangeType InsideTextVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType InsideTextHorizontalArrangeType { get; }

        public abstract DimensionTextStepType PostTextType { get; }

        public abstract string PostText1 { get; set; }

        public abstract string PostText2 { get; set; }

        public abstract double PostTextSizeRatio { get; }

        public abstract TextVerticalArrangeType PostTextVerticalArrangeType { get; }

        public abstract TextHorizontalArrangeType PostTextHorizontalArrangeType { get; }

        public abstract bool AutoArrowPosition { get; }

        public abstract NotSettledArrowPositionMode NotSettledArrowPositionMode { get; }

        public abstract int TextColorNumber { get; }
    }
}
