namespace ObleTia.WelnoRex
{
    /// <summary>The inner regions of a hatch: the holes the pattern leaves.</summary>
    public abstract class HatchInnerRegionShapeCollection
    {
        public abstract int Count { get; }

        public abstract RegionShape this[int index] { get; }
    }
}
