/*
 * Read-only view of a balloon: its outline type and size, text angle and style, the arrow on its
 * lead, and the lead's colour, linetype and linewidth.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A balloon: a text in an outline, with a lead.</summary>
    public abstract class BalloonShape : Shape
    {
        public abstract BalloonType BalloonType { get; }

        public abstract double Size { get; }

        public abstract BalloonTextAngleType TextAngleType { get; }

        public abstract double TextAngle { get; }

        public abstract ArrowType ArrowType { get; }

        public abstract double ArrowSize { get; }

        public abstract PointedArrowSizePosition PointedArrowSizePosition { get; }

        public abstract bool UsePointedArrowUserAngle { get; }

        public abstract double PointedArrowUserAngle { get; }

        /// <summary>
        /// Beside ArrowSize there is a flag tying the arrow size to the balloon size, the
        /// counterpart of the dimensions' ...ArrowSizeEqualTextHeight flags.
        /// </summary>
        public abstract bool ArrowSizeEqualBalloonSize { get; }

        /// <summary>
        /// The text colour and the lead's colour, linetype and linewidth each come as a Use flag,
        /// an item and a plain number.
        /// </summary>
        public abstract bool UseTextColor { get; }

        public abstract ColorItem TextColor { get; }

        public abstract int TextColorNumber { get; }

        public abstract bool Bold { get; }

        public abstract double Slant { get; }

        public abstract bool UseLeadColor { get; }

        public abstract ColorItem LeadColor { get; }

        public abstract int LeadColorNumber { get; }

        public abstract bool UseLeadLinetype { get; }

        public abstract LinetypeItem LeadLinetype { get; }

        public abstract int LeadLinetypeNumber { get; }

        public abstract bool UseLeadLinewidth { get; }

        public abstract LinewidthItem LeadLinewidth { get; }

        public abstract int LeadLinewidthNumber { get; }
    }
}
