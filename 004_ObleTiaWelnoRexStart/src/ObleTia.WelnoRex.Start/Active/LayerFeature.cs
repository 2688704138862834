using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 128)]
    [NativeCppClass]
    internal partial struct LayerFeature
    {
    }
}
