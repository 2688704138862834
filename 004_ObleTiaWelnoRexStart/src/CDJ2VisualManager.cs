/*
 * An opaque 1912-byte value type standing in for a native C++ class; managed code sees only its
 * size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 1912)]
[UnsafeValueType]
[NativeCppClass]
internal struct CDJ2VisualManager
{
	/// <summary>
	/// The only field; the Size attribute pads the struct out to 1912 bytes.
	/// </summary>
	private long data;
}
