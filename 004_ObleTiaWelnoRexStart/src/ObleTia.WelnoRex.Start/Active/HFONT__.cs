/*
 * Reserves 4 bytes for a native C++ type whose fields managed code cannot read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HFONT__
    {
    }
}
