using ObleTia.WelnoRex;

namespace VallaTra
{
    // The region shape class; its chain of bases comes with the shapes (a later part).
    internal abstract partial class RegionShapeClass : RegionShape
    {
    }
}
