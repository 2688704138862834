// Stand-in for the native CAD core of ObleTia WelnoRex: the native attribute types and the one attribute
// function that VallaTra.cs's ShapeAttributeClass calls, only as far as compiling that file needs them
// (the shapes bring the attributes).
using System.Runtime.CompilerServices;

[NativeCppClass]
internal struct FeatureAttribute
{
}

[NativeCppClass]
internal struct FeatureAttributeItem
{
}

internal partial class Module1
{
    // GetAttributeItem(attribute, id, flags): no attribute has items here
    internal static unsafe FeatureAttributeItem* cgkj(FeatureAttribute* attribute, int id, int flags)
    {
        return null;
    }
}
