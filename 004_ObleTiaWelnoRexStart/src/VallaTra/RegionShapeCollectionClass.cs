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
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Shape shape = ShapeClass.CreateShape(Module1.bwya(Module1.bwyg((Region2dFeature*)regionShape.GetNativeFeature(), index)));
                ((IShapeClassAdaptor)shape).SetRegionShape((DocumentClass)regionShape.Document, regionShape, index);
                return shape;
            }
        }
    }
}
