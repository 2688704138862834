/*
 * Reserves 312 bytes for a native C++ type whose fields managed code cannot read.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 312)]
    [NativeCppClass]
    internal struct Graphic2dText
    {
    }
}
