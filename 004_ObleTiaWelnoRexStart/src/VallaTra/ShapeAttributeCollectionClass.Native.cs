/*
 * Manages a shape's attribute list through native calls and keeps the document lookups for master
 * draw components. Add and RemoveAt work on the shape's own native attribute, while IndexOfName
 * may read a draw component's define attribute instead. Lookup of a master by name goes to the
 * native drawing document.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The parts of the attribute collection and master draw component classes that the decompiled file lacks.
    partial class ShapeAttributeCollectionClass
    {
        public override unsafe ShapeAttribute Add(string name, string value)
        {
            EnsureObject();
            // Adding is refused for draw component attributes before any argument is checked.
            if (GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
            {
                throw new NotSupportedException();
            }
            if (name == null || value == null)
            {
                throw new ArgumentNullException();
            }
            if (name.Length == 0 || Contains(name))
            {
                throw new ArgumentException();
            }
            NativeMethods.AttributeAdd(GetNativeAttribute(), name, value);
            // The new item is read at Count - 1 after the add; with Count at 4 afterwards, this
            // returns this[3].
            return this[Count - 1];
        }

        public override unsafe void RemoveAt(int index)
        {
            EnsureObject();
            // Valid indexes run from 0 to Count - 1: with Count 3, both -1 and 3 throw.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            FeatureAttribute* nativeAttribute = GetNativeAttribute();
            // attributeList may be null; its entry from Module1.cdmr is removed before the native
            // removal runs.
            attributeList?.Remove(Module1.cdmr(nativeAttribute, index, 0));
            NativeMethods.AttributeRemoveAt(nativeAttribute, index);
        }

        public override unsafe int IndexOfName(string name)
        {
            EnsureObject();
            FeatureAttribute* nativeAttribute = GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent ? GetNativeComponentDefineAttribute() : GetNativeAttribute();
            // A missing native attribute gives -1 rather than an exception.
            return nativeAttribute == null ? -1 : NativeMethods.AttributeIndexOfName(nativeAttribute, name);
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument() => doc.GetNativeDrawDocument();
    }

    partial class MasterDrawComponentClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument() => doc == null ? null : doc.GetNativeDrawDocument();
    }

    partial class MasterDrawComponentCollectionClass
    {
        public override unsafe int IndexOfName(string name)
        {
            EnsureObject();
            return NativeMethods.MasterIndexOfName(GetNativeDrawDocument(), name);
        }

        protected unsafe Draw2dDocument* GetNativeDrawDocument() => doc.GetNativeDrawDocument();
    }
}
