using ObleTia.WelnoRex;

namespace VallaTra
{
    // The draw group shape class.
    internal partial class DrawGroupShapeClass : DrawGroupShape
    {
    }
}
