using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // The part of the region searcher that the decompiled file lacks: its document, the search (done by
    // the core on the drawing's features) and the native release.
    partial class RegionSearcherClass
    {
        public RegionSearcherClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override unsafe RegionSearchResult Search(Drawing drawing, Point2d point)
        {
            EnsureObject();
            if (drawing == null)
            {
                throw new ArgumentNullException();
            }
            ApiUtility.EnsureFiniteValue(point);
            Feature2dBase* region = NativeMethods.SearchRegion(((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature(), point.X, point.Y);
            return region == null ? new RegionSearchResultClass() : new RegionSearchResultClass(true, (RegionShape)ShapeClass.CreateShape(region));
        }

        private void FinalizeNative()
        {
        }
    }
}
