/*
 * Declares, as read-only abstract members on ShapeSettings, everything a new text takes. This
 * includes colour, font height, bold, slant, alignment, width scale, character and line spacing,
 * and direction and reversal. It also includes outline, underline, overline and strikeout, word
 * wrap, and a background with its colour and transparency.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The settings of texts.</summary>
    public abstract class TextSettings : ShapeSettings
    {
        public abstract ColorItem Color { get; }

        public abstract bool Bold { get; }

        public abstract double Slant { get; }

        public abstract bool DirectionVertical { get; }

        public abstract double FontHeight { get; }

        public abstract Alignment Alignment { get; }

        public abstract double WidthScale { get; }

        public abstract double Spacing { get; }

        public abstract double LineSpacing { get; }

        public abstract bool Outline { get; }

        public abstract bool VerticalReverse { get; }

        public abstract bool HorizontalReverse { get; }

        public abstract bool Underline { get; }

        public abstract bool Overline { get; }

        public abstract bool Strikeout { get; }

        public abstract bool WordWrap { get; }

        public abstract bool ShowBackground { get; }

        public abstract ColorItem BackgroundColor { get; }

        /// <summary>
        /// This is the only float member; the other numeric values are double.
        /// </summary>
        public abstract float BackgroundTransparency { get; }
    }
}
