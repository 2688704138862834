/*
 * Exposes the shapes of a region's outline by index. The count and each element are read from the
 * region's native feature on every request, so nothing is cached here. A temporary region yields
 * temporary copies of its elements. A region in a document yields shapes tied back to that
 * document, the region and the element's index.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The shapes of a region's outline.
    internal class RegionShapeCollectionClass : ShapeCollection
    {
        protected RegionShapeClass regionShape;

        public RegionShapeCollectionClass(RegionShapeClass regionShape)
        {
            this.regionShape = regionShape;
        }

        public override unsafe int Count
        {
            get
            {
                ((IShapeClassAdaptor)regionShape).EnsureObject();
                return NativeMethods.RegionGetShapeCount((Region2dFeature*)regionShape.GetNativeFeature());
            }
        }

        public override unsafe Shape this[int index]
        {
            get
            {
                // Going through Count also runs the region's EnsureObject check before the native
                // feature is read; with 3 elements, index 3 or -1 throws.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Feature2dBase* feature = Module1.bwyg((Region2dFeature*)regionShape.GetNativeFeature(), index);
                if (regionShape.IsTemporary)
                {
                    return ShapeClass.CreateShape(feature); // a temporary region (a region search's) has no document: its shapes are temporary copies
                }
                Shape shape = ShapeClass.CreateShape(Module1.bwya(feature));
                ((IShapeClassAdaptor)shape).SetRegionShape((DocumentClass)regionShape.Document, regionShape, index);
                return shape;
            }
        }
    }
}
