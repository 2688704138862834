/*
 * Declares, as abstract members only, what a linewidth table entry exposes: its number, two flags,
 * a settable width, its document and whether it is in use.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>An entry of the linewidth table.</summary>
    public abstract class LinewidthItem
    {
        public abstract int Number { get; }

        public abstract bool IsSystemLinewidth { get; }

        public abstract bool IsLayerLinewidth { get; }

        public abstract double Width { get; set; }

        public abstract Document Document { get; }

        public abstract bool IsInUse { get; }
    }
}
