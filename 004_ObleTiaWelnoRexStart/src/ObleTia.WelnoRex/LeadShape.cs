/*
 * Abstract lead shape exposing, read-only, where its text sits and whether that point is free, the
 * arrow's type, size and angle options, and the text's colour, font metrics, position, angle and
 * underline.
 */
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A lead: a leader line with an arrow and a text.</summary>
    public abstract class LeadShape : Shape
    {
        public abstract bool TextPositionFree { get; }

        /// <summary>
        /// Returns a Point2d struct copy and has no setter, like TextPositionFree.
        /// </summary>
        public abstract Point2d TextPoint { get; }

        public abstract ArrowType ArrowType { get; }

        public abstract double ArrowSize { get; }

        public abstract PointedArrowSizePosition PointedArrowSizePosition { get; }

        public abstract bool UsePointedArrowUserAngle { get; }

        public abstract double PointedArrowUserAngle { get; }

        public abstract bool ArrowSizeEqualTextHeight { get; }

        public abstract bool UseTextColor { get; }

        /// <summary>
        /// TextColor gives a ColorItem and TextColorNumber gives an int, matching the ColorItem and
        /// number pairs LayoutShape exposes.
        /// </summary>
        public abstract ColorItem TextColor { get; }

        public abstract int TextColorNumber { get; }

        public abstract bool Bold { get; }

        public abstract double Slant { get; }

        public abstract double FontHeight { get; }

        public abstract double WidthScale { get; }

        public abstract double Spacing { get; }

        public abstract LeadTextVerticalPosition TextVerticalPosition { get; }

        public abstract double TextVerticalDistance { get; }

        public abstract double TextLastpointDistance { get; }

        public abstract LeadTextAngleType TextAngleType { get; }

        public abstract double TextAngle { get; }

        public abstract bool TextUnderline { get; }

        public abstract double TextUnderlineExtension { get; }
    }
}
