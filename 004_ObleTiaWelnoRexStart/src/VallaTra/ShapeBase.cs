/*
 * Wraps a native 2D feature as a managed shape that lives in one of several contexts: directly in
 * a document by record id, inside a region, a master draw component, a layout region, the outer or
 * an inner boundary of a hatch, or as a temporary feature. One of the Set…Shape methods picks the
 * context by writing shapeClassType together with the owner object and an index. GetNativeFeature
 * then follows that context down to the native pointer each time it is needed; only the temporary
 * pointer is held directly. Most getters and operations first call EnsureObject, which rebuilds
 * that pointer and checks it still matches this wrapper's type, and then answer, return null or
 * throw depending on the context. GC.KeepAlive after native calls keeps this object reachable
 * until the pointer work is done.
 */
namespace VallaTra {
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using ObleTia.WelnoRex;
    using ObleTia.WelnoRex.Geometry;
    using ObleTia.WelnoRex.VstaIntegration;

    internal abstract partial class ShapeBase : BSplineCurveShape, IShapeClassAdaptor, IDisposable {
        /// <summary>
        /// Owning document, used for drawing, layer, color and shape lookups; it is set by every
        /// Set…Shape method.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Selects which owner field (regionShape, hatchShape, masterComponent, layout or none)
        /// GetNativeFeature uses, and which properties answer.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Meaning depends on the context: a record id for Document, an index into the owner's
        /// features for Region, MasterDrawComponent and HatchInnerRegion. LayoutRegion and
        /// HatchOuterRegion never read it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Returned as-is by GetNativeFeature only in the Temporary context.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Created on first read of Attributes and then reused for the life of the wrapper.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe ShapeBase() {
            // The temporary pointer starts null, so a Temporary shape fails EnsureObject until
            // this field is assigned.
            this.temporaryFeature = (Feature2dBase*)0L;
        }

        private void ReleaseShape() {
            this.cgge();
        }

        /// <summary>
        /// Only the Document context exposes recordId as a handle; in other contexts recordId is an
        /// owner-relative index, so a region shape with index 2 reports -1 here instead.
        /// </summary>
        public override IntPtr RecordID {
            get {
                this.EnsureObject();
                IntPtr ptr;
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    var ptr2 = new IntPtr(this.recordId);
                    var ptr3 = ptr2;
                    GC.KeepAlive(this);
                    return ptr3;
                }

                ptr = new IntPtr(-1);
                var ptr4 = ptr;
                GC.KeepAlive(this);
                return ptr4;
            }
        }

        public unsafe override int Number {
            get {
                this.EnsureObject();
                var b = Module1.bxnr(this.GetNativeFeature());
                GC.KeepAlive(this);
                return b;
            }
        }

        /// <summary>
        /// Only Document, MasterDrawComponent and Temporary shapes carry attributes, and a feature
        /// of type 100 has none even in those contexts.
        /// </summary>
        public unsafe override ShapeAttributeCollection Attributes {
            get {
                this.EnsureObject();
                var classType = this.shapeClassType;
                if (classType != IShapeClassAdaptor.ShapeClassType.Document && classType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && classType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                if (Module1.bwya(this.GetNativeFeature()) == (FeatureType) 100)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                if (this.attributes == null)
                {
                    this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
                }

                return this.attributes;
            }
        }

        public override Document Document {
            get {
                this.EnsureObject();
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                    return null;
                }

                return this.doc;
            }
        }

        /// <summary>
        /// A document shape finds its drawing by resolving its drawing feature from recordId and
        /// asking the document for that drawing's id. Region and hatch shapes borrow the drawing of
        /// the shape that owns them, and every other context yields null.
        /// </summary>
        public unsafe override Drawing Drawing {
            get {
                this.EnsureObject();
                DrawingFeatureBase* item;
                var classType = this.shapeClassType;
                if (classType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    item = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId);
                    Drawing drawingByID = this.doc.GetDrawingByID(Module1.bxoi(item));
                    GC.KeepAlive(this);
                    return drawingByID;
                }

                if (classType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    Drawing drawing2 = this.regionShape.Drawing;
                    GC.KeepAlive(this);
                    return drawing2;
                }

                if (classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    if (classType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && classType != IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }

                    return null;
                }

                Drawing drawing = this.hatchShape.Drawing;
                GC.KeepAlive(this);
                return drawing;
            }
        }

        /// <summary>
        /// Contexts with no layer of their own give null, and a feature of type 100 throws, whereas
        /// LayerID answers -1 for the same feature.
        /// </summary>
        public unsafe override Layer Layer {
            get {
                this.EnsureObject();
                Feature2dBase* item;
                var classType = this.shapeClassType;
                if (classType != IShapeClassAdaptor.ShapeClassType.Temporary && classType != IShapeClassAdaptor.ShapeClassType.Region && classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    var feature2dBase3 = item = this.GetNativeFeature();
                    if (Module1.bwya(feature2dBase3) == (FeatureType) 100)
                    {
                        throw new NotSupportedException();
                    }

                    var layerByID = this.doc.LayerTable.GetLayerByID(Module1.bxko(item));
                    GC.KeepAlive(this);
                    return layerByID;
                }

                return null;
            }
        }

        /// <summary>
        /// Temporary is not in this list, so unlike Layer a temporary shape still reads its layer
        /// number from its native feature.
        /// </summary>
        public unsafe override int LayerID {
            get {
                this.EnsureObject();
                Feature2dBase* item;
                var classType = this.shapeClassType;
                if (classType == IShapeClassAdaptor.ShapeClassType.Region || classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || classType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return -1;
                }

                var feature2dBase2 = item = this.GetNativeFeature();
                if (Module1.bwya(feature2dBase2) == (FeatureType) 100)
                {
                    GC.KeepAlive(this);
                    return -1;
                }

                var num = Module1.bxko(item);
                GC.KeepAlive(this);
                return num;
            }
        }

        public override bool IsTemporary {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                this.EnsureObject();
                return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        /// <summary>
        /// A zero from bxnv means the feature is not grouped; otherwise the native group feature is
        /// mapped back to its managed wrapper through its record id. The cast throws
        /// InvalidCastException if the shape found there is not a DrawGroupShape.
        /// </summary>
        public unsafe override DrawGroupShape DrawGroup {
            get {
                this.EnsureObject();
                DrawGroup2dFeature* groupFeature;
                var feature = this.GetNativeFeature();
                if (Module1.bxnv(feature) == 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                Draw2dDocument* drawDocument = this.GetNativeDrawDocument();
                if ((groupFeature = Module1.bxpv(feature, drawDocument)) == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                DrawGroupShape drawGroupShape =
                    (DrawGroupShape)this.doc.FindShapeByRecordId(Module1.bwyb(
                        (Feature2dBase*)groupFeature
                    ));
                GC.KeepAlive(this);
                return drawGroupShape;
            }
        }

        public override bool IsComposite {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Move, Rotate and Scale all go through Transform with neutral values for what they leave
        /// unchanged: scale 1.0 for Move and Rotate, angle 0.0 for Move and Scale. Rotate and Scale
        /// pass the same point as first and last argument.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2) {
            this.Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(Point2d point, double angle) {
            this.Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY) {
            this.Transform(point, scaleX, scaleY, 0.0, point);
        }

        /// <summary>
        /// Only a document shape can be copied, and never a feature of type 100. bxpg returns the
        /// new record, with -1 meaning failure, and the managed shape is then looked up by that id.
        /// </summary>
        public unsafe override Shape Copy() {
            this.EnsureObject();
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }

            if (Module1.bwya(this.GetNativeFeature()) == (FeatureType) 100)
            {
                throw new NotSupportedException();
            }

            var recordId = Module1.bxpg(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
            if (recordId == -1L)
            {
                throw new InvalidOperationException();
            }

            var shape = this.doc.FindShapeByRecordId(recordId);
            GC.KeepAlive(this);
            return shape;
        }

        /// <summary>
        /// Deletion is allowed only for document shapes whose feature is not of type 100. A zero
        /// result from bxph is treated as failure and raises InvalidOperationException.
        /// </summary>
        public unsafe override void Delete() {
            this.EnsureObject();
            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (Module1.bwya(this.GetNativeFeature()) == (FeatureType) 100)
                {
                    throw new NotSupportedException();
                }

                if (Module1.bxph(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
                {
                    throw new InvalidOperationException();
                }

                GC.KeepAlive(this);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Works from the current native feature in any context, unlike Copy; features of types 70,
        /// 90 and 100 are refused before a wrapper is built.
        /// </summary>
        public unsafe override Shape Clone() {
            this.EnsureObject();
            var feature = this.GetNativeFeature();
            var num = Module1.bwya(feature);
            switch (num)
            {
                case (FeatureType) 70:
                case (FeatureType) 90:
                case (FeatureType) 100:
                    throw new NotSupportedException();
            }

            var shape = ShapeClass.CreateShape(feature);
            GC.KeepAlive(this);
            return shape;
        }

        /// <summary>
        /// Switching context does not clear owner fields from an earlier call; the last Set…Shape
        /// call decides which field GetNativeFeature reads.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId) {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        public virtual void SetRegionShape(
            DocumentClass doc,
            RegionShapeClass regionShape,
            long index
        ) {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        public virtual void SetMasterDrawComponentShape(
            DocumentClass doc,
            MasterDrawComponentClass master,
            long pos
        ) {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// recordId is left as it was, since the LayoutRegion context never reads it.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout) {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// recordId is left as it was, since the outer boundary is taken from the hatch itself with
        /// no index.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(
            DocumentClass doc,
            HatchShapeClass hatchShape
        ) {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        public virtual void SetHatchInnerRegionShape(
            DocumentClass doc,
            HatchShapeClass hatchShape,
            long index
        ) {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the pointer fresh on every call by walking from the context's owner, returning
        /// null whenever a link in that chain is null. For HatchInnerRegion the index is
        /// bounds-checked against bwyp: with recordId 3 and a count of 3, null is returned rather
        /// than calling bwyq.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature() {
            Hatch2dFeature* item;
            long num;
            Hatch2dFeature* item2;
            DrawComponent2dFeatureDefine* item3;
            Region2dFeature* item4;
            Draw2dDocument* nativeDrawDocument;
            var classType = this.shapeClassType;
            if (classType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                nativeDrawDocument = this.GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    return (Feature2dBase*)0L;
                }

                var zero = (Feature2dBase*)Module1.bxal(nativeDrawDocument, this.recordId);
                GC.KeepAlive(this);
                return zero;
            }

            if (classType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                item4 = this.GetNativeRegionFeature();
                if (item4 == null)
                {
                    return (Feature2dBase*)0L;
                }

                // The 64-bit index is narrowed to int for the native call.
                var zero = (Feature2dBase*)Module1.bwyg(item4, (int) this.recordId);
                GC.KeepAlive(this);
                return zero;
            }

            if (classType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                item3 = this.GetNativeDrawComponentDefine();
                if (item3 == null)
                {
                    return (Feature2dBase*)0L;
                }

                var zero = (Feature2dBase*)Module1.bxoj((DrawingFeatureBase*) item3,
                    this.recordId);
                GC.KeepAlive(this);
                return zero;
            }

            if (classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                // A layout region is the layout's region feature itself, not an element inside it.
                return (Feature2dBase*)this.GetNativeRegionFeature();
            }

            if (classType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
            {
                item2 = this.GetNativeHatchFeature();
                if (item2 == null)
                {
                    return (Feature2dBase*)0L;
                }

                return (Feature2dBase*)Module1.bwyn(item2);
            }

            if (classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                if (classType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                    return this.temporaryFeature;
                }

                return (Feature2dBase*)0L;
            }

            item = this.GetNativeHatchFeature();
            if (item == null)
            {
                return (Feature2dBase*)0L;
            }

            // Both ends are checked because recordId is signed and may have been left unset or
            // negative by the caller of SetHatchInnerRegionShape.
            if (this.recordId >= 0L && this.recordId < (num = Module1.bwyp(item)))
            {
                return (Feature2dBase*)Module1.bwyq(item, (int) this.recordId);
            }

            GC.KeepAlive(this);
            return (Feature2dBase*)0L;
        }


        /// <summary>
        /// Forwards to the overload with 3 as its argument.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature() {
            return this.CopyNativeFeature(3);
        }

        /// <summary>
        /// A Region shape delegates to the feature of the region shape that owns it. A LayoutRegion
        /// shape asks the layout for its native object and then takes the region from it with bxoh.
        /// Every other context gets null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature() {
            PartDrawingLayout* item;
            var classType = this.shapeClassType;
            if (classType != IShapeClassAdaptor.ShapeClassType.Region &&
                classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return (Region2dFeature*)0L;
            }

            if (classType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                var feature =
                    ((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                return (Region2dFeature*)feature;
            }

            if (classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                GC.KeepAlive(this);
                return (Region2dFeature*)0L;
            }

            if ((item = this.layout.GetNativeLayout()) == null)
            {
                GC.KeepAlive(this);
                return (Region2dFeature*)0L;
            }

            var regionFeature = Module1.bxoh(item);
            GC.KeepAlive(this);
            return regionFeature;
        }

        /// <summary>
        /// Delegates to the owning hatch wrapper's own GetNativeFeature, so that wrapper's context
        /// rules decide the result.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature() {
            var classType = this.shapeClassType;
            if (classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion &&
                classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return (Hatch2dFeature*)0L;
            }

            var feature = ((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
            GC.KeepAlive(this);
            return (Hatch2dFeature*)feature;
        }

        /// <summary>
        /// Null unless this wrapper sits in a master draw component; otherwise the component's
        /// native definition is returned.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine() {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return (DrawComponent2dFeatureDefine*)0L;
            }

            var nativeDrawComponent = this.masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return nativeDrawComponent;
        }

        /// <summary>
        /// Runs three checks, and any failure raises ObjectDisposedException. Non-temporary shapes
        /// need a native draw document, the context chain must yield a feature, and that feature's
        /// type must still map to this wrapper's concrete class. For example, if the record now
        /// holds a feature whose type maps to a different shape class, the wrapper is treated as
        /// stale. Callers then call GetNativeFeature again, so the chain is walked twice per
        /// property read.
        /// </summary>
        public virtual unsafe void EnsureObject() {
            if (this.shapeClassType !=
                IShapeClassAdaptor.ShapeClassType.Temporary &&
                this.GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }

            var feature = this.GetNativeFeature();
            if (feature == null)
            {
                throw new ObjectDisposedException("");
            }

            if (ShapeClass.GetShapeClassType(Module1.bwya(feature)) !=
                this.GetType())
            {
                throw new ObjectDisposedException("");
            }

            GC.KeepAlive(this);
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType() {
            return this.shapeClassType;
        }

        /// <summary>
        /// Forwards to the overload with 3 as its argument.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature) {
            this.UpdateNativeFeature(feature, 3);
        }

        /// <summary>
        /// A feature of type 100 never accepts a layer. A non-temporary shape looks the id up in
        /// the document's layer table and accepts it only if the layer exists and bxok returns
        /// zero; types 70 and 71 also accept id 0 without that lookup. A temporary shape has no
        /// table, so types 70 and 71 accept any id of 0 or more and other types need 1 or more: for
        /// example, id 0 passes for type 70 but fails for type 5.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId) {
            LayerFeature* item;
            var feature2dBase = this.GetNativeFeature();
            var num = Module1.bwya(feature2dBase);
            if (num == (FeatureType) 100) {
                GC.KeepAlive(this);
                return false;
            }

            var flag = false;
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                item = Module1.bxol(Module1.bxjw(this.GetNativeDrawDocument()), layerId);
                if (num == (FeatureType) 70 || num == (FeatureType) 71)
                {
                    if (layerId == 0 || (item != null && Module1.bxok(item) == 0))
                    {
                        flag = true;
                    }
                }
                else if (item != null && Module1.bxok(item) == 0)
                {
                    flag = true;
                }
            }
            else
            {
                switch (num)
                {
                    case (FeatureType) 70:
                    case (FeatureType) 71:
                        if (layerId == 0 || layerId >= 1)
                        {
                            flag = true;
                        }
                        break;
                    default:
                        if (layerId >= 1)
                        {
                            flag = true;
                        }

                        break;
                }
            }

            GC.KeepAlive(this);
            return flag;
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions raised by native code reach this method on
        /// .NET Framework. Both paths end in cgge, directly or through ReleaseShape.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing)
            {
                this.ReleaseShape();
            }
            else
            {
                this.cgge();
            }
        }

        /// <summary>
        /// The finalizer call is suppressed once native release has run, so cgge is not reached a
        /// second time through finalization.
        /// </summary>
        public sealed override void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
