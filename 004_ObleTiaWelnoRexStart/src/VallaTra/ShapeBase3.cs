/*
 * Binds a managed shape to a native 2D feature and finds that feature according to shapeClassType.
 * A Set*Shape method chooses the kind (document record, region child, master-component child,
 * layout region, hatch outer or inner boundary) and stores the owner and recordId, whose meaning
 * depends on the kind. GetNativeFeature resolves the pointer afresh on each call through that
 * owner. EnsureObject, run first by every property getter and by Copy, Delete and Clone, turns a
 * missing document, a missing feature or a changed feature type into ObjectDisposedException.
 * Getters then read native values through Module1 and map them to document objects, or return null
 * or -1, or throw, for kinds they do not support.
 */
using System;
using System.Linq;

namespace VallaTra
{
    abstract partial class ShapeBase3 : ObleTia.WelnoRex.EllipseArcShape, IShapeClassAdaptor, System.IDisposable
    {
        /// <summary>
        /// This is the owning managed document, used to map native ids to managed layers, drawings
        /// and shapes; Document hides it for Temporary shapes.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// The kind chooses how GetNativeFeature finds the native feature and which members return
        /// real values; only the Set*Shape methods assign it.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning depends on the kind: a record id in the document, a child index in a region,
        /// a position in a master component, or an inner-boundary index in a hatch. Layout and
        /// outer-hatch kinds neither set nor read it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        /// <summary>
        /// Owner for Region shapes; its native feature is the region that the child is read from.
        /// </summary>
        protected RegionShapeClass regionShape;
        /// <summary>
        /// Owner shared by both hatch boundary kinds.
        /// </summary>
        protected HatchShapeClass hatchShape;
        /// <summary>
        /// Owner for MasterDrawComponent shapes; it supplies the component definition that recordId
        /// indexes into.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;
        /// <summary>
        /// Owner for LayoutRegion shapes, whose feature is the layout's whole region.
        /// </summary>
        protected LayoutClass layout;
        /// <summary>
        /// Returned as is for Temporary shapes, with no owner or document lookup.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Cache for Attributes, created on first access and reused afterwards.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe ShapeBase3()
        {
            // Starts as null, so a Temporary shape that has no feature assigned fails EnsureObject
            // with ObjectDisposedException.
            this.temporaryFeature = (Feature2dBase*)IntPtr.Zero;
        }
        private void DisposeManaged()
        {
            this.cghu();
        }
        /// <summary>
        /// Only Document shapes expose recordId; in other kinds the field holds an index or
        /// position, so -1 is returned, and a region child at index 3 still reports -1.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                this.EnsureObject();
                IntPtr result;
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    result = new System.IntPtr(this.recordId);
                }
                else
                {
                    result = new System.IntPtr(-1);
                }
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe int Number
        {
            get
            {
                this.EnsureObject();
                int result;
                { result = Module1.bxnr(this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe ObleTia.WelnoRex.ShapeAttributeCollection Attributes
        {
            get
            {
                this.EnsureObject();
                IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
                ObleTia.WelnoRex.ShapeAttributeCollection result;
                // Attributes exist only for Document, MasterDrawComponent and Temporary shapes;
                // region, layout and hatch parts get null.
                if (classType != IShapeClassAdaptor.ShapeClassType.Document && classType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent
                    && classType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    FeatureType tp;
                    { tp = Module1.bwya(this.GetNativeFeature()); }
                    // A block insert gets null even when its kind qualifies.
                    if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
                    {
                        { GC.KeepAlive(this); }
                        result = null;
                    }
                    else
                    {
                        // The collection is built once, so later reads return the same object.
                        if (this.attributes == null)
                        {
                            this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
                        }
                        result = this.attributes;
                    }
                }
                return result;
            }
        }
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.Document result;
                // Temporary shapes report no document, even though doc may be set.
                if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = this.doc;
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }
        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.Drawing result;
                switch (this.shapeClassType)
                {
                    // The native drawing that holds this record is found with bwyk, and the id
                    // from bxoi selects the matching managed drawing.
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            DrawingFeatureBase* feature;
                            { feature = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId); }
                            { result = this.doc.GetDrawingByID(Module1.bxoi(feature)); }
                            { GC.KeepAlive(this); }
                            break;
                        }
                    // Region and hatch parts report the Drawing of their owning shape.
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        {
                            { result = this.regionShape.Drawing; }
                            { GC.KeepAlive(this); }
                            break;
                        }
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            { result = this.hatchShape.Drawing; }
                            { GC.KeepAlive(this); }
                            break;
                        }
                    // These kinds have no drawing to report and yield null.
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        {
                            result = null;
                            break;
                        }
                    default:
                        {
                            result = null;
                            break;
                        }
                }
                return result;
            }
        }
        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.Layer result;
                IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
                // The layer is resolved only for kinds outside this list, that is document and
                // master-component shapes; Temporary, region, layout and hatch kinds yield null.
                if (classType != IShapeClassAdaptor.ShapeClassType.Temporary && classType != IShapeClassAdaptor.ShapeClassType.Region 
                    && classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion
                    && classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* feature;
                    { feature = this.GetNativeFeature(); }
                    FeatureType tp;
                    { tp = Module1.bwya(feature); }
                    // A block insert throws NotSupportedException here, whereas LayerID reports -1
                    // for it.
                    if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
                    {
                        throw new System.NotSupportedException();
                    }
                    { result = this.doc.LayerTable.GetLayerByID(Module1.bxko(feature)); }
                    { GC.KeepAlive(this); }
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }
        public override unsafe int LayerID
        {
            get
            {
                this.EnsureObject();
                int result;
                // Region-type parts report -1. Every other kind, Temporary included, reads the
                // layer id from the feature, so LayerID can return an id while Layer returns null.
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            result = -1;
                            break;
                        }
                    default:
                        {
                            Feature2dBase* feature;
                            { feature = this.GetNativeFeature(); }
                            FeatureType tp;
                            { tp = Module1.bwya(feature); }
                            if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
                            {
                                { GC.KeepAlive(this); }
                                result = -1;
                            }
                            else
                            {
                                int layerId;
                                { layerId = Module1.bxko(feature); }
                                { GC.KeepAlive(this); }
                                result = layerId;
                            }
                            break;
                        }
                }
                return result;
            }
        }
        public override bool IsTemporary
        {
            get
            {
                this.EnsureObject();
                return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }
        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                this.EnsureObject();
                ObleTia.WelnoRex.DrawGroupShape result;
                DrawGroup2dFeature* drawGroupFeature;
                Feature2dBase* feature;
                { feature = this.GetNativeFeature(); }
                int drawGroupID;
                { drawGroupID = Module1.bxnv(feature); }
                // A group id of 0 marks a shape that belongs to no draw group.
                if (drawGroupID == 0)
                {
                    { GC.KeepAlive(this); }
                    result = null;
                }
                else
                {
                    Draw2dDocument* document;
                    { document = this.GetNativeDrawDocument(); }
                    { drawGroupFeature = Module1.bxpv(feature, document); }
                    // The group id may not resolve to a native group feature, and null is returned
                    // in that case.
                    if ((DrawGroup2dFeature*)drawGroupFeature == (DrawGroup2dFeature*)IntPtr.Zero)
                    {
                        { GC.KeepAlive(this); }
                        result = null;
                    }
                    else
                    {
                        ObleTia.WelnoRex.Shape shape;
                        { shape = this.doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)drawGroupFeature)); }
                        { result = (ObleTia.WelnoRex.DrawGroupShape)shape; }
                        { GC.KeepAlive(this); }
                    }
                }
                return result;
            }
        }
        public override bool IsComposite { get; }
        /// <summary>
        /// Move, Rotate and Scale all forward to Transform. Move passes point1 and point2 with
        /// scales 1 and angle 0, while Rotate and Scale pass the same point twice and change only
        /// the angle or the two scales.
        /// </summary>
        public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
        {
            { this.Transform(point1, 1.0, 1.0, 0.0, point2); }
        }
        public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
        {
            { this.Transform(point, 1.0, 1.0, angle, point); }
        }
        public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
        {
            { this.Transform(point, scaleX, scaleY, 0.0, point); }
        }

        public override unsafe ObleTia.WelnoRex.Shape Copy()
        {
            this.EnsureObject();
            // Copy works only on document records and never on block inserts, because it
            // duplicates the record inside the native draw document.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }
            Feature2dBase* feature;
            { feature = this.GetNativeFeature(); }
            FeatureType tp;
            { tp = Module1.bwya(feature); }
            if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
            {
                throw new System.NotSupportedException();
            }
            long num;
            { num = Module1.bxpg(this.GetNativeDrawDocument(), (long)this.recordId, 0L, 1); }
            if (num == -1L)
            {
                throw new System.InvalidOperationException();
            }
            ObleTia.WelnoRex.Shape result;
            { result = this.doc.FindShapeByRecordId(num); }
            { GC.KeepAlive(this); }
            return result;
        }
        public override unsafe void Delete()
        {
            this.EnsureObject();
            // Delete has the same restrictions as Copy: document records only, and block inserts
            // are rejected.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }
            Feature2dBase* feature;
            { feature = this.GetNativeFeature(); }
            FeatureType tp;
            { tp = Module1.bwya(feature); }
            if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
            {
                throw new System.NotSupportedException();
            }
            int num;
            { num = Module1.bxph(this.GetNativeDrawDocument(), (long)this.recordId, 1); }
            // A zero result from bxph is treated as failure.
            if (num == 0)
            {
                throw new System.InvalidOperationException();
            }
            { GC.KeepAlive(this); }
        }
        /// <summary>
        /// Clone accepts any kind, region parts and Temporary shapes included, because it builds
        /// the new shape from the resolved native feature through ShapeClass.CreateShape.
        /// </summary>
        public unsafe override ObleTia.WelnoRex.Shape Clone()
        {
            this.EnsureObject();
            Feature2dBase* from;
            { from = this.GetNativeFeature(); }
            FeatureType type;
            { type = Module1.bwya(from); }
            // Draw groups, FEATURE2D_MAX and block inserts cannot be cloned.
            switch (type)
            {
                case FeatureType.FEATURE2D_DRAW_GROUP:
                case FeatureType.FEATURE2D_MAX:
                case FeatureType.FEATURE2D_BLOCK_INSERT:
                {
                    throw new System.NotSupportedException();
                }
            }
            ObleTia.WelnoRex.Shape result;
            { result = VallaTra.ShapeClass.CreateShape(from); }
            { GC.KeepAlive(this); }
            return result;
        }
        /// <summary>
        /// Binds the shape to a top-level record of the native document, which bxal later resolves
        /// from recordId.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }
        /// <summary>
        /// The index is later narrowed to int when the child is read from the region.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }
        /// <summary>
        /// recordId is left as it is, because the layout's whole region is the feature and no index
        /// is read.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }
        /// <summary>
        /// recordId is left as it is, because the outer boundary needs no index.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }
        /// <summary>
        /// GetNativeFeature checks this index against the hatch's inner-boundary count on every
        /// call.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }
        /// <summary>
        /// The pointer is resolved again on each call and not cached, so a removed owner or record
        /// shows up as null. Every branch yields null when its owner or document cannot be
        /// resolved.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            Feature2dBase* result;
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* doc;
                        { doc = this.GetNativeDrawDocument(); }
                        if ((Draw2dDocument*)doc == (Draw2dDocument*)IntPtr.Zero)
                        {
                            result = (Feature2dBase*)IntPtr.Zero;
                        }
                        else
                        {
                            { result = Module1.bxal(doc, this.recordId); }
                            { GC.KeepAlive(this); }
                        }
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* region;
                        { region = this.GetNativeRegionFeature(); }
                        if ((Region2dFeature*)region == (Region2dFeature*)IntPtr.Zero)
                        {
                            result = (Feature2dBase*)IntPtr.Zero;
                        }
                        else
                        {
                            { result = Module1.bwyg(region, (int)this.recordId); }
                            { GC.KeepAlive(this); }
                        }
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* define;
                        { define = this.GetNativeDrawComponentDefine(); }
                        if ((DrawComponent2dFeatureDefine*)define == (DrawComponent2dFeatureDefine*)IntPtr.Zero)
                        {
                            result = (Feature2dBase*)IntPtr.Zero;
                        }
                        else
                        {
                            { result = Module1.bxoj((DrawingFeatureBase*)define, this.recordId); }
                            { GC.KeepAlive(this); }
                        }
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        // The layout region itself is the feature, and no child lookup is done.
                        result = (Feature2dBase*)this.GetNativeRegionFeature();
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* hatch;
                        { hatch = this.GetNativeHatchFeature(); }
                        if ((Hatch2dFeature*)hatch == (Hatch2dFeature*)IntPtr.Zero)
                        {
                            result = (Feature2dBase*)IntPtr.Zero;
                        }
                        else
                        {
                            { result = (Feature2dBase*)Module1.bwyn(hatch); }
                        }
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* hatch2;
                        { hatch2 = this.GetNativeHatchFeature(); }
                        if ((Hatch2dFeature*)hatch2 == (Hatch2dFeature*)IntPtr.Zero)
                        {
                            result = (Feature2dBase*)IntPtr.Zero;
                        }
                        else
                        {
                            // Only indexes in [0, count) reach bwyq. With 2 inner boundaries,
                            // index 1 is read, while index 2 or -1 falls through to null.
                            if (this.recordId >= 0L)
                            {
                                int count;
                                { count = Module1.bwyp(hatch2); }
                                long pos = this.recordId;
                                if (pos < count)
                                {
                                    { result = (Feature2dBase*)Module1.bwyq(hatch2, (int)pos); }
                                    break;
                                }
                            }
                        }
                        { GC.KeepAlive(this); }
                        // Reached when the hatch is missing or the index is out of range.
                        result = (Feature2dBase*)IntPtr.Zero;
                        break;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        result = this.temporaryFeature;
                        break;
                    }
                default:
                    {
                        result = (Feature2dBase*)IntPtr.Zero;
                        break;
                    }
            }
            return result;
        }
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the overload with the value 3, the same value that UpdateNativeFeature
            // passes to its overload.
            return this.CopyNativeFeature(3);
        }
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            Region2dFeature* result;
            IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
            // Only Region and LayoutRegion shapes have a region feature; other kinds get null.
            if (classType != IShapeClassAdaptor.ShapeClassType.Region && classType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                result = (Region2dFeature*)IntPtr.Zero;
            }
            else
            {
                if (classType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    Feature2dBase* feature;
                    { feature = ((IShapeClassAdaptor)this.regionShape).GetNativeFeature(); }
                    { GC.KeepAlive(this); }
                    result = (Region2dFeature*)feature;
                }
                else
                {
                    if (classType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
                    {
                        PartDrawingLayout* pdLayout;
                        { pdLayout = this.layout.GetNativeLayout(); }
                        if ((PartDrawingLayout*)pdLayout == (PartDrawingLayout*)IntPtr.Zero)
                        {
                            { GC.KeepAlive(this); }
                            result = (Region2dFeature*)IntPtr.Zero;
                        }
                        else
                        {
                            Region2dFeature* region;
                            { region = Module1.bxoh(pdLayout); }
                            { GC.KeepAlive(this); }
                            result = region;
                        }
                    }
                    else
                    {
                        { GC.KeepAlive(this); }
                        result = (Region2dFeature*)IntPtr.Zero;
                    }
                }
            }
            return result;
        }
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            Hatch2dFeature* result;
            IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
            if (classType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && classType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                result = (Hatch2dFeature*)IntPtr.Zero;
            }
            else
            {
                Feature2dBase* feature;
                { feature = ((IShapeClassAdaptor)this.hatchShape).GetNativeFeature(); }
                { GC.KeepAlive(this); }
                result = (Hatch2dFeature*)feature;
            }
            return result;
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            DrawComponent2dFeatureDefine* result;
            // Only MasterDrawComponent shapes have a component definition, which the owning master
            // component supplies.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                result = (DrawComponent2dFeatureDefine*)IntPtr.Zero;
            }
            else
            {
                DrawComponent2dFeatureDefine* define;
                { define = this.masterComponent.GetNativeDrawComponent(); }
                { GC.KeepAlive(this); }
                result = define;
            }
            return result;
        }

        /// <summary>
        /// Runs three checks in order. It checks that the native draw document exists, a check
        /// Temporary shapes skip; that the feature still resolves; and that this object's class
        /// still equals the class ShapeClass.GetShapeClassType maps the feature's type to. Each
        /// failure throws ObjectDisposedException, so a record id that now points at a different
        /// kind of feature counts as a disposed shape.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            IShapeClassAdaptor.ShapeClassType classType = this.shapeClassType;
            if (classType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                Draw2dDocument* document;
                { document = this.GetNativeDrawDocument(); }
                if ((Draw2dDocument*)document == (Draw2dDocument*)IntPtr.Zero)
                {
                    throw new System.ObjectDisposedException("");
                }
            }
            {
                Feature2dBase* feature;
                { feature = this.GetNativeFeature(); }
                if ((Feature2dBase*)feature == (Feature2dBase*)IntPtr.Zero)
                {
                    throw new System.ObjectDisposedException("");
                }
                Type type;
                { type = VallaTra.ShapeClass.GetShapeClassType(Module1.bwya(feature)); }
                Type type2;
                { type2 = this.GetType(); }
                if (type != type2)
                {
                    throw new System.ObjectDisposedException("");
                }
            }
            { GC.KeepAlive(this); }
        }
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return this.shapeClassType;
        }
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            this.UpdateNativeFeature(feature, 3);
        }
        /// <summary>
        /// Reads the feature type without calling EnsureObject, so the feature must already
        /// resolve. Block inserts accept no layer at all.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType tp;
            { tp = Module1.bwya(this.GetNativeFeature()); }
            if (tp == FeatureType.FEATURE2D_BLOCK_INSERT)
            {
                { GC.KeepAlive(this); }
                return false;
            }
            bool result = false;
            // A document-backed shape needs a layer that exists in the native layer table and for
            // which bxok returns 0.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeatureTable* doc;
                { doc = Module1.bxjw(this.GetNativeDrawDocument()); }
                LayerFeature* layer;
                { layer = Module1.bxol(doc, layerId); }
                // Draw groups and components also accept layer 0, whatever the table lookup found.
                if (tp == FeatureType.FEATURE2D_DRAW_GROUP || tp == FeatureType.FEATURE2D_DRAW_COMPONENT)
                {
                    if (layerId == 0 || ((LayerFeature*)layer != (LayerFeature*)IntPtr.Zero
                                         && Module1.bxok(layer) == 0))
                    {
                        result = true;
                    }
                }
                else
                {
                    if ((LayerFeature*)layer != (LayerFeature*)IntPtr.Zero && Module1.bxok(layer) == 0)
                    {
                        result = true;
                    }
                }
            }
            else
            {
                // Temporary shapes skip the table, so only the range counts: 1 or more, or 0 as
                // well for groups and components. For example, layer 0 is rejected for a Temporary
                // line but accepted for a Temporary group, and -1 is always rejected.
                if (tp == FeatureType.FEATURE2D_DRAW_GROUP || tp == FeatureType.FEATURE2D_DRAW_COMPONENT)
                {
                    if (layerId == 0 || layerId >= 1)
                    {
                        result = true;
                    }
                }
                else
                {
                    if (layerId >= 1)
                    {
                        result = true;
                    }
                }
            }
            { GC.KeepAlive(this); }
            return result;
        }
        /// <summary>
        /// Both paths end in cghu, the disposing path by way of DisposeManaged.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.cghu();
            }
        }
        /// <summary>
        /// SuppressFinalize removes this instance from finalization once cghu has run through
        /// Dispose(true).
        /// </summary>
        public sealed override void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

}
