/*
 * Abstract, read-only settings for leads: line colour, linetype and linewidth; arrow type, size
 * and angle options; and the text's colour use, position, angle and underline.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The settings of leads.</summary>
    public abstract class LeadSettings : ShapeSettings
    {
        public abstract ColorItem Color { get; }

        public abstract LinetypeItem Linetype { get; }

        public abstract LinewidthItem Linewidth { get; }

        /// <summary>
        /// The arrow and text members here carry the same names as members of LeadShape, which
        /// exposes them for a single lead.
        /// </summary>
        public abstract ArrowType ArrowType { get; }

        public abstract double ArrowSize { get; }

        public abstract PointedArrowSizePosition PointedArrowSizePosition { get; }

        public abstract bool UsePointedArrowUserAngle { get; }

        public abstract double PointedArrowUserAngle { get; }

        public abstract bool ArrowSizeEqualTextHeight { get; }

        public abstract bool UseTextColor { get; }

        public abstract LeadTextVerticalPosition TextVerticalPosition { get; }

        public abstract double TextVerticalDistance { get; }

        public abstract double TextLastpointDistance { get; }

        public abstract LeadTextAngleType TextAngleType { get; }

        public abstract double TextAngle { get; }

        public abstract bool TextUnderline { get; }

        public abstract double TextUnderlineExtension { get; }
    }
}
