/*
 * Declares a 72-byte native C++ type with a nested 24-byte native type, neither exposing fields to
 * managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [NativeCppClass]
    internal struct LanguageManager
    {
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [NativeCppClass, CLSCompliant(false)]
        public struct LangInfo
        {
        }
    }
}
