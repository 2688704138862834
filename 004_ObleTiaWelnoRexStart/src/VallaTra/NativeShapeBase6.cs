/*
 * Wraps a native 2D drawing feature behind the managed shape API, reaching that feature by one of
 * several routes: a document record, an item inside a region, an entry of a master draw component,
 * a layout's region, a hatch's outer or indexed inner boundary, or a temporary pointer. The
 * Set…Shape methods choose the route, storing its kind in shapeClassType together with the owning
 * object and an id or index in recordId. Most properties and the Copy, Delete and Clone methods
 * first call EnsureObject, then resolve the current pointer through GetNativeFeature and hand it
 * to Module1 helpers. GC.KeepAlive after native calls keeps the wrapper from being finalized,
 * which runs cggw, while its pointer is still in use.
 */
using ObleTia.WelnoRex;
using Geometry = ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.ExceptionServices;

namespace VallaTra
{
    internal abstract partial class NativeShapeBase6 : ArcDimensionShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// The owning document, used for layer, drawing and shape lookups and returned by Document
        /// unless the shape is temporary.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Selects how GetNativeFeature reaches the native feature and which of the owner fields
        /// below are meaningful; the Set…Shape methods assign it.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;

        /// <summary>
        /// Holds a true record id only for the Document kind; for Region, MasterDrawComponent and
        /// HatchInnerRegion it is an index or position inside the owner, and LayoutRegion and
        /// HatchOuterRegion ignore it.
        /// </summary>
        protected long recordId;

        protected DrawGroupShapeClass groupShape;

        /// <summary>
        /// Owner for the Region kind; its own native feature is treated as the Region2dFeature that
        /// contains this shape.
        /// </summary>
        protected RegionShapeClass regionShape;

        /// <summary>
        /// Owner for both hatch kinds; its native feature is the Hatch2dFeature whose outer or
        /// indexed inner boundary this shape wraps.
        /// </summary>
        protected HatchShapeClass hatchShape;

        /// <summary>
        /// Owner for the MasterDrawComponent kind, whose draw component define is searched with
        /// recordId.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;

        /// <summary>
        /// Owner for the LayoutRegion kind; the shape is the region of this layout's native layout.
        /// </summary>
        protected LayoutClass layout;

        /// <summary>
        /// Returned as is by GetNativeFeature for the Temporary kind, with no document lookup.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;

        /// <summary>
        /// Created lazily by the Attributes getter and reused on later calls.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe NativeShapeBase6()
        {
            // Starting at null means a Temporary shape with no feature assigned fails
            // EnsureObject.
            temporaryFeature = null;
        }

        ~NativeShapeBase6()
        {
            // The finalizer path still reaches cggw, which is why native calls in this class are
            // followed by GC.KeepAlive.
            Dispose(false);
        }

        private void DisposeManaged()
        {
            // Both disposal routes end in the same cggw call.
            cggw();
        }

        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                IntPtr result;
                // Only document shapes expose recordId; for every other kind it is an index within
                // an owner, so -1 is returned instead.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    result = new IntPtr(recordId);
                }
                else
                {
                    result = new IntPtr(-1);
                }
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                // The value comes from Module1.bxnr on the resolved feature, which EnsureObject
                // has already checked is non-null.
                int result = Module1.bxnr(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // Attributes exist only for document, master component and temporary shapes;
                // region and hatch boundary shapes get null.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                FeatureType featureType = Module1.bwya(GetNativeFeature());
                if (featureType == FeatureType.ePolyLine2dFeature)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                // The collection is built once per wrapper, bound to this shape and its document.
                if (attributes == null)
                {
                    this.attributes = new ShapeAttributeCollectionClass(doc, this);
                }
                return attributes;
            }
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                // Temporary shapes report no document.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

        public override unsafe Drawing Drawing
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // Module1.bwyk, given the draw document and recordId, returns a DrawingFeatureBase
                // whose id from Module1.bxoi is looked up with GetDrawingByID.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    DrawingFeatureBase* featurePtr = Module1.bwyk(
                        GetNativeDrawDocument(),
                        recordId
                    );
                    Drawing drawingByID = doc.GetDrawingByID(
                        Module1.bxoi(featurePtr)
                    );
                    GC.KeepAlive(this);
                    return drawingByID;
                }
                // Region and hatch boundary shapes take the drawing of their owner shape.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    Drawing result = regionShape.Drawing;
                    GC.KeepAlive(this);
                    return result;
                }
                // Master component, layout region, temporary and any other kinds have no drawing,
                // so both inner paths return null.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }
                    return null;
                }
                Drawing result2 = hatchShape.Drawing;
                GC.KeepAlive(this);
                return result2;
            }
        }

        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                // Temporary, region and hatch boundary shapes have no layer object; the remaining
                // kinds read the layer id with Module1.bxko and resolve it through the document's
                // layer table.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* feature2dBase = GetNativeFeature();
                    if (Module1.bwya(feature2dBase) == FeatureType.ePolyLine2dFeature)
                    {
                        // Unlike LayerID, which returns -1 for polylines, this getter refuses
                        // them.
                        throw new NotSupportedException();
                    }
                    Layer layerByID = doc.LayerTable.GetLayerByID(
                        Module1.bxko(feature2dBase)
                    );
                    GC.KeepAlive(this);
                    return layerByID;
                }
                return null;
            }
        }

        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // Unlike Layer, temporary shapes are included, since only the native feature is
                // read and no document table is consulted.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* feature2dBase = GetNativeFeature();
                    if (Module1.bwya(feature2dBase) == FeatureType.ePolyLine2dFeature)
                    {
                        GC.KeepAlive(this);
                        // -1 marks no layer, for polylines and for region and hatch boundary
                        // shapes alike.
                        return -1;
                    }
                    int layerId = Module1.bxko(feature2dBase);
                    GC.KeepAlive(this);
                    return layerId;
                }
                return -1;
            }
        }

        public override bool IsTemporary
        {
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* feature = GetNativeFeature();
                // A zero result from Module1.bxnv returns null before any group feature is looked
                // up.
                if (Module1.bxnv(feature) == 0L)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                Draw2dDocument* drawDocument = GetNativeDrawDocument();
                // The group feature's record id from Module1.bwyb is mapped back to the document's
                // managed wrapper; the cast throws InvalidCastException if that wrapper is not a
                // DrawGroupShape.
                DrawGroup2dFeature* ptr = Module1.bxpv(feature, drawDocument);
                if (ptr == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                DrawGroupShape result = (DrawGroupShape)doc.FindShapeByRecordId(
                    Module1.bwyb((Feature2dBase*)ptr)
                );
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool IsComposite
        {
            get;
        }

        public override void Move(Geometry.Point2d point1, Geometry.Point2d point2)
        {
            // Move, Rotate and Scale all delegate to Transform, passing 1.0 scales and a 0.0 angle
            // for whatever they leave unchanged; Rotate and Scale pass their single point twice.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(Geometry.Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(Geometry.Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        public unsafe override Shape Copy()
        {
            EnsureObject();
            // Copying is limited to document shapes because the native copy is driven by a record
            // id in the draw document.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya(GetNativeFeature()) == FeatureType.ePolyLine2dFeature)
            {
                throw new NotSupportedException();
            }
            // Module1.bxpg returns the new record id or -1 on failure; on success the copy is
            // fetched as the document's wrapper for that record.
            long num = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
            if (num == -1)
            {
                throw new InvalidOperationException();
            }
            Shape result = doc.FindShapeByRecordId(num);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe override void Delete()
        {
            EnsureObject();
            // Same restrictions as Copy: only document shapes that are not polylines.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya(GetNativeFeature()) == FeatureType.ePolyLine2dFeature)
            {
                throw new NotSupportedException();
            }
            // Module1.bxph reports failure with 0, which becomes InvalidOperationException.
            if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
            {
                throw new InvalidOperationException();
            }
            GC.KeepAlive(this);
        }

        public unsafe override Shape Clone()
        {
            EnsureObject();
            Feature2dBase* feature = GetNativeFeature();
            FeatureType featureType =
                Module1.bwya(feature);
            // Text, region and polyline features cannot be cloned; unlike Copy, any route kind is
            // accepted, and the native feature goes to ShapeClass.CreateShape.
            switch (featureType)
            {
                case FeatureType.eText2dFeature:
                case FeatureType.eRegion2dFeature:
                case FeatureType.ePolyLine2dFeature:
                    throw new NotSupportedException();
            }
            Shape result = ShapeClass.CreateShape(feature);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Each Set…Shape method rebinds the wrapper to a route by setting the kind, the document
        /// and the owner, leaving the owner fields of other kinds as they were.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// index selects the item inside the region; GetNativeFeature narrows it to int.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// pos is kept in recordId and passed to Module1.bxoj together with the component define.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// recordId is left unchanged, because the layout's region is itself the feature.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// No index is needed: the outer boundary comes from Module1.bwyn on the hatch.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// index is checked against Module1.bwyp only when the feature is resolved, so an
        /// out-of-range index surfaces as ObjectDisposedException from EnsureObject.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the pointer anew on each call instead of caching it; a null at any step of the
        /// chain yields null, which EnsureObject turns into ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    return null;
                }
                Feature2dBase* result = Module1.bxal(nativeDrawDocument, recordId);
                GC.KeepAlive(this);
                return result;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                if (nativeRegionFeature == null)
                {
                    return null;
                }
                // The long index is cast to int for Module1.bwyg.
                Feature2dBase* result2 = Module1.bwyg(nativeRegionFeature, (int)recordId);
                GC.KeepAlive(this);
                return result2;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                if (nativeDrawComponentDefine == null)
                {
                    return null;
                }
                Feature2dBase* result3 = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
                GC.KeepAlive(this);
                return result3;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return (Feature2dBase*)GetNativeRegionFeature();
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
            {
                Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
                if (nativeHatchFeature == null)
                {
                    return null;
                }
                return (Feature2dBase*)
                    Module1.bwyn(nativeHatchFeature);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
                if (nativeHatchFeature2 == null)
                {
                    return null;
                }
                // Example: if Module1.bwyp reports 2 for the hatch, indexes 0 and 1 resolve, while
                // 2 or -1 give null.
                if (recordId >= 0L && recordId < Module1.bwyp(nativeHatchFeature2))
                {
                    return (Feature2dBase*)
                        Module1.bwyq(nativeHatchFeature2, (int)recordId);
                }
                GC.KeepAlive(this);
                return null;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return this.temporaryFeature;
            }
            return null;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the overload taking an int, always with 3.
            return CopyNativeFeature(3);
        }

        public unsafe virtual Region2dFeature* GetNativeRegionFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            // Only the two region kinds have a region feature: a Region shape borrows its owner's
            // feature, while a LayoutRegion reads it from the native layout with Module1.bxoh.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return null;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Feature2dBase* result = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                return (Region2dFeature*)result;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
                if (nativeLayout == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                Region2dFeature* layoutRegion = Module1.bxoh(nativeLayout);
                GC.KeepAlive(this);
                return layoutRegion;
            }
            GC.KeepAlive(this);
            return null;
        }

        public unsafe virtual Hatch2dFeature* GetNativeHatchFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return null;
            }
            // The hatch feature is the owner's native feature, reached through the adaptor
            // interface and cast to Hatch2dFeature.
            Feature2dBase* result = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
            GC.KeepAlive(this);
            return (Hatch2dFeature*)result;
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            // Only the MasterDrawComponent kind has a define; it is fetched from the owner on each
            // call.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return nativeDrawComponent;
        }

        public unsafe virtual void EnsureObject()
        {
            // Three checks, each throwing ObjectDisposedException: a non-temporary shape needs a
            // live draw document, every shape needs a resolvable feature, and that feature's type
            // must still map through ShapeClass.GetShapeClassType to this wrapper's runtime type,
            // so a wrapper whose record now holds another kind of feature is rejected.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new ObjectDisposedException("");
            }
            if (ShapeClass.GetShapeClassType(Module1.bwya(nativeFeature)) != GetType())
            {
                throw new ObjectDisposedException("");
            }
            GC.KeepAlive(this);
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            // Forwards to the two-argument overload, always with 3.
            UpdateNativeFeature(feature, 3);
        }

        /// <summary>
        /// Decides whether layerId may be assigned to this shape; polylines never accept one.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType featureType =
                Module1.bwya(GetNativeFeature());
            if (featureType == FeatureType.ePolyLine2dFeature)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool result = false;
            // Document-bound shapes need the layer found through Module1.bxol on the draw document
            // to exist and Module1.bxok to give 0 for it; text and capital text also accept layer
            // 0 even when no such layer is found.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* layer = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
                switch (featureType)
                {
                    case FeatureType.eText2dFeature:
                    case FeatureType.eCapitalText2dFeature:
                        if (layerId == 0 || (layer != null && Module1.bxok(layer) == 0))
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (layer != null && Module1.bxok(layer) == 0)
                        {
                            result = true;
                        }
                        break;
                }
            }
            else
            {
                // Temporary shapes have no table to consult, so only the sign is checked: text
                // accepts 0 and above, other features need a positive id; for example layerId 0
                // gives true for text and false for any other feature.
                switch (featureType)
                {
                    case FeatureType.eText2dFeature:
                    case FeatureType.eCapitalText2dFeature:
                        if (layerId == 0 || layerId > 0)
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (layerId > 0)
                        {
                            result = true;
                        }
                        break;
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in cggw; the disposing branch only routes through DisposeManaged.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                cggw();
            }
        }

        public override sealed void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the finalizer from running cggw a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
