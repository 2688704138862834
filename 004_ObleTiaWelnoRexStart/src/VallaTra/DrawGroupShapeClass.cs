using ObleTia.WelnoRex;

namespace VallaTra
{
    // The draw group shape class; so far the type the shape template's copies name.
    internal abstract partial class DrawGroupShapeClass : DrawGroupShape
    {
    }
}
