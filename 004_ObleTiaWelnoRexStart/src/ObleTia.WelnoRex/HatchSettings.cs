/*
 * Abstract, read-only hatch settings: hatch type, region outline display and style, pattern type,
 * foreground and background colours, transparency, reverse-colour flag, and gradient type and
 * positions.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The settings of hatches.</summary>
    public abstract class HatchSettings : ShapeSettings
    {
        public abstract HatchType HatchType { get; }

        public abstract bool ShowRegion { get; }

        public abstract ColorItem RegionColor { get; }

        public abstract LinetypeItem RegionLinetype { get; }

        public abstract LinewidthItem RegionLinewidth { get; }

        public abstract HatchPatternType PatternType { get; }

        public abstract ColorItem ForegroundColor { get; }

        public abstract ColorItem BackgroundColor { get; }

        /// <summary>
        /// Transparency and both gradient positions are float, not the double used by other numeric
        /// members.
        /// </summary>
        public abstract float Transparency { get; }

        public abstract bool ReverseColor { get; }

        public abstract GradientType GradientType { get; }

        public abstract float GradientPosition1 { get; }

        public abstract float GradientPosition2 { get; }
    }
}
