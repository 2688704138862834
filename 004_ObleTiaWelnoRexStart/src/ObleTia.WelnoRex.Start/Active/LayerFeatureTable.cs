using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [NativeCppClass]
    internal partial struct LayerFeatureTable
    {
    }
}
