using ObleTia.WelnoRex;

namespace VallaTra
{
    // The draw component shape class; so far the type the shape template's copies name.
    internal abstract partial class DrawComponentShapeClass : DrawComponentShape
    {
    }
}
