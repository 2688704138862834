using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 272)]
    [NativeCppClass]
    internal partial struct Hatch2dFeature
    {
    }
}
