/*
 * Publicly declares a fieldless 4-byte native C++ type, so other assemblies can reference it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    public struct HWND__
    {
    }
}
