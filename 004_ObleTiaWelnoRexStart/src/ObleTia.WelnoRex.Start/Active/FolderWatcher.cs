/*
 * Declares a 184-byte native C++ type and two nested native types, none with managed fields, so
 * managed code sees only their sizes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ObleTia.WelnoRex.Start.Active
{
    [StructLayout(LayoutKind.Sequential, Size = 184)]
    [NativeCppClass]
    internal struct FolderWatcher
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        [NativeCppClass, CLSCompliant(false)]
        public struct DebounceResult
        {
        }
        /// <summary>
        /// UnsafeValueType marks this 65616-byte body as holding an unmanaged array that could be
        /// overrun.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 65616)]
        [NativeCppClass]
        [UnsafeValueType]
        internal struct WATCH_ITEM
        {
        }
    }
}
