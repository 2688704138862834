/*
 * Holds managed wrappers that check native state before they are used.
 * AddInManagerClass.EnsureObject throws ObjectDisposedException when GetNativeSystemEnvironment
 * returns null. ShapeAttributeClass names one attribute by its owning collection and an id; its
 * two lookups resolve a native FeatureAttributeItem on demand through the collection and
 * Module1.cgkj, and EnsureObject picks the component-define lookup for DrawComponent attributes
 * and the plain one otherwise. A wrapper with a null collection and id -1 counts as Temporary, and
 * one with only one of the two is treated as disposed. IsTemporary runs EnsureObject first, so for
 * a disposed wrapper it throws instead of answering.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Library;
using ObleTia.WelnoRex.VstaIntegration;

namespace VallaTra
{
    internal partial class AddInManagerClass : AddInManager
    {
        public AddInManagerClass()
        {
        }

        /// <summary>
        /// Throws ObjectDisposedException with an empty message when GetNativeSystemEnvironment
        /// returns null; otherwise it returns without effect.
        /// </summary>
        private unsafe void EnsureObject()
        {
            if (GetNativeSystemEnvironment() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}

namespace VallaTra
{
    internal partial class ShapeAttributeClass : ShapeAttribute
    {
        public enum AttributeClassType
        {
            Shape,
            MasterDrawComponent,
            DrawComponent,
            Temporary
        }

        protected ShapeAttributeCollectionClass attributes;

        /// <summary>
        /// -1 means no native item. Together with a null collection it marks the Temporary state,
        /// and having only one of the two fails the disposal checks.
        /// </summary>
        protected int attributeId;

        protected ShapeAttributeClass.AttributeClassType attributeClassType;

        protected string attributeName;

        protected string attributeValue;

        public override bool IsTemporary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                int num;
                if (IsTemporaryAttribute() == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }

                return (byte)num != 0;
            }
        }

        /// <summary>
        /// No validation happens here; an inconsistent pair only surfaces later, when EnsureObject
        /// or GetAttributeClassType throws.
        /// </summary>
        public ShapeAttributeClass(ShapeAttributeCollectionClass attributes, int attributeId)
        {
            this.attributes = attributes;
            this.attributeId = attributeId;
        }

        public unsafe FeatureAttributeItem* GetNativeAttributeItem()
        {
            ShapeAttributeCollectionClass shapeAttributeCollectionClass = attributes;
            // Returns null when there is no collection, when the id is -1, or when the collection
            // has no native attribute; otherwise Module1.cgkj looks the item up by attributeId.
            if (shapeAttributeCollectionClass != null && attributeId != -1)
            {
                FeatureAttribute* nativeAttribute = shapeAttributeCollectionClass.GetNativeAttribute();
                if (nativeAttribute == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                FeatureAttributeItem* result = Module1.cgkj(nativeAttribute, attributeId, 0);
                GC.KeepAlive(this);
                return result;
            }

            return null;
        }

        public unsafe FeatureAttributeItem* GetNativeComponentDefineAttributeItem()
        {
            ShapeAttributeCollectionClass shapeAttributeCollectionClass = attributes;
            // Same steps as GetNativeAttributeItem, but against the collection's component-define
            // attribute, which EnsureObject uses for DrawComponent attributes.
            if (shapeAttributeCollectionClass != null && attributeId != -1)
            {
                FeatureAttribute* nativeComponentDefineAttribute = shapeAttributeCollectionClass.GetNativeComponentDefineAttribute();
                if (nativeComponentDefineAttribute == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                FeatureAttributeItem* result = Module1.cgkj(nativeComponentDefineAttribute, attributeId, 0);
                GC.KeepAlive(this);
                return result;
            }

            return null;
        }

        public ShapeAttributeCollectionClass ShapeAttributes => attributes;

        public int ID => attributeId;

        public ShapeAttributeClass.AttributeClassType GetAttributeClassType()
        {
            ShapeAttributeCollectionClass shapeAttributeCollectionClass = attributes;
            // Both missing or both present passes; exactly one missing throws. Example: attributes
            // null with id 5 compares 1 with 0 and throws.
            if (((attributes == null) ? 1 : 0) != ((attributeId == -1) ? 1 : 0))
            {
                throw new ObjectDisposedException("");
            }

            // A fully detached wrapper reports Temporary without touching native state; otherwise
            // the collection decides the type.
            ShapeAttributeClass.AttributeClassType result = ((shapeAttributeCollectionClass == null) ? ShapeAttributeClass.AttributeClassType.Temporary : shapeAttributeCollectionClass.GetAttributeClassType());
            GC.KeepAlive(this);
            return result;
        }

        public int IsTemporaryAttribute()
        {
            // Any ObjectDisposedException from GetAttributeClassType propagates to the caller.
            return (GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.Temporary) ? 1 : 0;
        }

        protected unsafe void EnsureObject()
        {
            ShapeAttributeCollectionClass shapeAttributeCollectionClass = attributes;
            if (((attributes == null) ? 1 : 0) != ((attributeId == -1) ? 1 : 0))
            {
                throw new ObjectDisposedException("");
            }

            // A Temporary wrapper passes with no native check. Otherwise the collection is
            // validated first, and then the item must resolve.
            if (shapeAttributeCollectionClass != null)
            {
                shapeAttributeCollectionClass.EnsureObject();
                FeatureAttributeItem* nativeComponentDefineAttributeItem = ((GetAttributeClassType() != ShapeAttributeClass.AttributeClassType.DrawComponent) ? GetNativeAttributeItem() : GetNativeComponentDefineAttributeItem());
                // A null item from either lookup is reported as ObjectDisposedException.
                if (nativeComponentDefineAttributeItem == null)
                {
                    throw new ObjectDisposedException("");
                }
            }
        }
    }
}
