namespace ObleTia.WelnoRex
{
    /// <summary>A layout shape: the region of a layout as it is placed on the drawing that holds it; its style is the region's.</summary>
    public abstract class LayoutShape : Shape
    {
        public abstract Layout Layout { get; }

        public abstract int LayoutID { get; }

        public abstract ColorItem RegionColor { get; set; }

        public abstract LinetypeItem RegionLinetype { get; set; }

        public abstract LinewidthItem RegionLinewidth { get; set; }

        public abstract int RegionColorNumber { get; }

        public abstract int RegionLinetypeNumber { get; }

        public abstract int RegionLinewidthNumber { get; }

        public override ColorItem Color => RegionColor;

        public override LinetypeItem Linetype => RegionLinetype;

        public override LinewidthItem Linewidth => RegionLinewidth;

        public override int ColorNumber => RegionColorNumber;

        public override int LinetypeNumber => RegionLinetypeNumber;

        public override int LinewidthNumber => RegionLinewidthNumber;
    }
}
