/*
 * Exposes a hatch's outer region as a region shape wrapper and its inner regions as a collection.
 * Both are created on first access and cached, after EnsureObject has confirmed the hatch is still
 * alive.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The hatch shape class: its outer region and inner regions are region shapes on the hatch's feature.
    internal partial class HatchShapeClass : HatchShape
    {
        protected RegionShapeClass outerRegion;

        protected HatchInnerRegionShapeCollectionClass innerRegions;

        public override RegionShape OuterRegion
        {
            get
            {
                EnsureObject();
                if (outerRegion == null)
                {
                    // The new region shape is then bound to this hatch as its outer region, so it
                    // reads the hatch's feature rather than a document record.
                    outerRegion = (RegionShapeClass)ShapeClass.CreateShape(FeatureType.Region);
                    ((IShapeClassAdaptor)outerRegion).SetHatchOuterRegionShape(Template.Doc, this);
                }
                return outerRegion;
            }
        }

        public override HatchInnerRegionShapeCollection InnerRegions
        {
            get
            {
                EnsureObject();
                return innerRegions ?? (innerRegions = new HatchInnerRegionShapeCollectionClass(this));
            }
        }
    }
}
