namespace ObleTia.WelnoRex
{
    /// <summary>A hatch: a pattern filling a region, less its inner regions.</summary>
    public abstract class HatchShape : Shape
    {
        public abstract RegionShape OuterRegion { get; }

        public abstract HatchInnerRegionShapeCollection InnerRegions { get; }
    }
}
