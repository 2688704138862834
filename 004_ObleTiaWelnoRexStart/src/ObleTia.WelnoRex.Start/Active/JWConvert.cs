/*
 * Reserves 1248 bytes for a native C++ type, flagged as holding an unmanaged array that could be
 * overrun.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 1248)]
    [NativeCppClass, UnsafeValueType]
    internal struct JWConvert
    {
    }
}
