/*
 * Declares a paper drawing's abstract paper size, landscape flag and print scale.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A paper drawing.</summary>
    public abstract class Paper : Drawing
    {
        public abstract PaperType PaperType { get; }

        public abstract bool Landscape { get; }

        public abstract double PrintScale { get; }
    }
}
