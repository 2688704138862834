using ObleTia.WelnoRex;

namespace VallaTra
{
    // The region shape class: a closed outline of shapes (a layout's region, a hatch's regions).
    internal partial class RegionShapeClass : RegionShape
    {
        public override ShapeCollection Shapes => new RegionShapeCollectionClass(this);
    }
}
