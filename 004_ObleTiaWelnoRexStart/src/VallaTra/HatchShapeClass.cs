using ObleTia.WelnoRex;

namespace VallaTra
{
    // The hatch shape class; so far the type the shape template's copies name.
    internal abstract partial class HatchShapeClass : HatchShape
    {
    }
}
