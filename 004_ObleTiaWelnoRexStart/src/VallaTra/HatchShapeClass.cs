using ObleTia.WelnoRex;

namespace VallaTra
{
    // The hatch shape class.
    internal partial class HatchShapeClass : HatchShape
    {
    }
}
