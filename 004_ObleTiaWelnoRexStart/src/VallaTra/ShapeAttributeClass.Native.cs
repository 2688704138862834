/*
 * Reads attribute names and values from managed fields for temporary attributes, and otherwise
 * from a native attribute item; also hands out the native system environment.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The parts of the add-in manager and attribute classes that the decompiled file lacks.
    partial class AddInManagerClass
    {
        private unsafe void* GetNativeSystemEnvironment() => NativeMethods.GetSystemEnvironment();
    }

    partial class ShapeAttributeClass
    {
        public override unsafe string Name
        {
            get
            {
                EnsureObject();
                // EnsureObject runs first; a non-zero IsTemporaryAttribute picks the managed field
                // over the native read.
                return IsTemporaryAttribute() != 0 ? attributeName : NativeMethods.AttributeItemGetName(GetItem());
            }
        }

        public override unsafe string Value
        {
            get
            {
                EnsureObject();
                return IsTemporaryAttribute() != 0 ? attributeValue : NativeMethods.AttributeItemGetValue(GetItem());
            }
        }

        /// <summary>
        /// Draw component attributes use the component define's item.
        /// </summary>
        private unsafe FeatureAttributeItem* GetItem() => GetAttributeClassType() == AttributeClassType.DrawComponent ? GetNativeComponentDefineAttributeItem() : GetNativeAttributeItem();
    }
}
