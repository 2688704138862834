/*
 * Declares a 48-byte native C++ type with a nested 16-byte native type, neither exposing fields to
 * managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    internal struct InputConstValue
    {
        /// <summary>
        /// UnsafeValueType marks these 16 bytes as holding an unmanaged array that could be
        /// overrun.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        [NativeCppClass, CLSCompliant(false), UnsafeValueType]
        public struct RC_INPUT_CONSTVALUE
        {
        }
    }
}
