// Stand-in for RcLib, the CAD core's SWIG binding library: VallaTra/ShapeAttributeCollectionClass.cs
// names its types namespace (and uses none of its types).
namespace RcLib.SWIG.TYPES
{
}
