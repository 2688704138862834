/*
 * Adds the document's master draw component list and region searchers, and keeps a cache from
 * native record IDs to shape wrappers. FindShapeByRecordId reads the native feature first, checks
 * the cache against that feature's kind, and only then creates, binds and stores a new wrapper.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The document's shapes and master draw components.
    internal partial class DocumentClass
    {
        protected MasterDrawComponentCollectionClass masterDrawComponents;
        /// <summary>
        /// Keyed by record ID; FindShapeByRecordId overwrites stale entries rather than removing
        /// them.
        /// </summary>
        protected Dictionary<long, Shape> shapes = new Dictionary<long, Shape>();

        public override MasterDrawComponentCollection MasterDrawComponents
        {
            get
            {
                EnsureObject();
                if (masterDrawComponents == null)
                {
                    masterDrawComponents = new MasterDrawComponentCollectionClass(this);
                }
                return masterDrawComponents;
            }
        }

        public override ObleTia.WelnoRex.Geometry.RegionSearcher CreateRegionSearcher()
        {
            EnsureObject();
            // Creates a new searcher on each call.
            return new RegionSearcherClass(this);
        }

        // The shape of a record id, the same object while its feature stays of one kind; null when no shape has the id.
        public unsafe Shape FindShapeByRecordId(long recordId)
        {
            EnsureObject();
            Feature2dBase* feature = Module1.bxal(document, recordId);
            // Returns before the cache is read, so a cached wrapper for a vanished record stays in
            // the dictionary.
            if (feature == null)
            {
                return null;
            }
            Shape shape;
            if (shapes.TryGetValue(recordId, out shape) && shape.GetType() == ShapeClass.GetShapeClassType(Module1.bwya(feature)))
            {
                return shape;
            }
            shape = ShapeClass.CreateShape(Module1.bwya(feature));
            // A null from CreateShape is returned without being cached, so the next lookup tries
            // again; a non-null wrapper is first bound to this document and ID.
            if (shape != null)
            {
                ((IShapeClassAdaptor)shape).SetDocumentShape(this, recordId);
                shapes[recordId] = shape;
            }
            return shape;
        }
    }
}
