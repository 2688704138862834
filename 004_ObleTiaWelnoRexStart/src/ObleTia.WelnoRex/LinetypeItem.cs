/*
 * Declares, as abstract members only, what a linetype table entry exposes: its number, name,
 * pitches, index, two flags, its document and whether it is in use.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>An entry of the linetype table.</summary>
    public abstract class LinetypeItem
    {
        public abstract int Number { get; }

        public abstract string Name { get; }

        public abstract double[] Pitches { get; }

        public abstract bool IsSystemLinetype { get; }

        public abstract bool IsLayerLinetype { get; }

        public abstract int Index { get; set; }

        public abstract Document Document { get; }

        public abstract bool IsInUse { get; }
    }
}
