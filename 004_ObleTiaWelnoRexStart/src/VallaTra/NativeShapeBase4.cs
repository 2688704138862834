/*
 * Binds a managed shape wrapper to a native 2D feature, which shapeClassType places in a document
 * record, a region index, a master component position, a layout region, a hatch boundary or a
 * temporary pointer. A Set*Shape method records the mode and its owner, and GetNativeFeature
 * re-resolves the native pointer from those fields on each call. EnsureObject builds on that
 * resolution and throws ObjectDisposedException when it fails. Most properties and operations call
 * it first, then gate their behaviour by mode and by native feature type. Both disposal paths end
 * in ReleaseResources.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    abstract partial class NativeShapeBase4 : ParallelDimensionShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Mask that the parameterless CopyNativeFeature and UpdateNativeFeature overloads pass to
        /// their masked counterparts.
        /// </summary>
        private const ushort UpdateAllMask = 3;

        /// <summary>
        /// Every Set* method writes doc. recordId is a document record ID, a region index, a
        /// component position or an inner boundary index depending on the mode, and no Set* method
        /// writes it for LayoutRegion or HatchOuterRegion.
        /// </summary>
        protected DocumentClass doc;
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        protected long recordId;
        /// <summary>
        /// Each Set* method writes only the owner field for its own mode; owner fields from an
        /// earlier mode are left as they were.
        /// </summary>
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Native feature used only in Temporary mode; GetNativeFeature returns it directly.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        protected ShapeAttributeCollectionClass attributes;

        /// <summary>
        /// Starts with no temporary feature; the mode and owner are assigned afterwards by a Set*
        /// method or by code that sets these fields.
        /// </summary>
        public unsafe NativeShapeBase4()
        {
            temporaryFeature = null;
        }

        private void DisposeResources()
        {
            ReleaseResources();
        }

        /// <summary>
        /// Only Document shapes expose recordId as a handle. In other modes recordId holds an index
        /// or position, so -1 is returned instead.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                IntPtr id;
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                    id = (IntPtr)recordId;
                else
                    id = new IntPtr(-1);
                GC.KeepAlive(this);
                return id;
            }
        }

        /// <summary>
        /// Native feature ID, separate from RecordID and available in any mode whose feature
        /// resolves.
        /// </summary>
        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                var number = Feature2dBase_GetID(GetNativeFeature());
                
                GC.KeepAlive(this);
                return number;
            }
        }

        /// <summary>
        /// Attributes exist only for Document, MasterDrawComponent and Temporary shapes, and never
        /// for attachment points. The collection is created on first use and cached in attributes;
        /// later calls still pass the mode and type checks before getting the same instance.
        /// </summary>
        public override unsafe ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document 
                    && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent
                    && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;

                if (Feature2dBase_GetFeatureType(GetNativeFeature()) == FeatureType.AttachmentPoint)
                { 
                    GC.KeepAlive(this);
                    return null;
                }
                if (attributes != null)
                    return attributes;
                attributes = new ShapeAttributeCollectionClass(doc, this);
                return attributes;
            }
        }

        /// <summary>
        /// Temporary shapes report no document even if doc has a value.
        /// </summary>
        public override Document Document
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                return doc;
            }
        }

        /// <summary>
        /// Document shapes look up their drawing natively by recordId and map its ID to the managed
        /// Drawing through doc. Region and hatch boundary shapes defer to the shape that owns them,
        /// and the remaining modes return null.
        /// </summary>
        public override unsafe Drawing Drawing
        {
            get
            {
                EnsureObject();
                DrawingFeatureBase* drawing;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        drawing = Draw2dDocument_GetDrawing(GetNativeDrawDocument(), recordId);
                        var d = doc.GetDrawingByID(DrawingFeatureBase_GetID(drawing));
                        GC.KeepAlive(this);
                        return d;
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        var drawing2 = regionShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing2;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        var drawing3 = hatchShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing3;
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Region-like modes and Temporary return null before any native read. Attachment points
        /// throw NotSupportedException, whereas LayerID returns -1 for them.
        /// </summary>
        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                Feature2dBase* f;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return null;
                }
                f = GetNativeFeature();
                if (Feature2dBase_GetFeatureType(f) == FeatureType.AttachmentPoint)
                    throw new NotSupportedException();
                var layer = doc.LayerTable.GetLayerByID(Feature2dBase_GetLayer(f));
                GC.KeepAlive(this);
                return layer;
            }
        }

        /// <summary>
        /// Temporary shapes are not excluded here, so LayerID returns their native layer number
        /// while Layer returns null. -1 marks region-like shapes and attachment points.
        /// </summary>
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                Feature2dBase* f;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return -1;
                }
                f = GetNativeFeature();
                if (Feature2dBase_GetFeatureType(f) == FeatureType.AttachmentPoint)
                {
                    GC.KeepAlive(this);
                    return -1;
                }
                int layer = Feature2dBase_GetLayer(f);
                GC.KeepAlive(this);
                return layer;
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

        /// <summary>
        /// A native draw group value of 0 means the shape is in no group. Otherwise the group
        /// feature is fetched from the draw document and its record ID is mapped back to a managed
        /// shape through doc. The direct cast throws InvalidCastException if that shape is not a
        /// DrawGroupShape, and passes a null result through as null.
        /// </summary>
        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* f = GetNativeFeature();
                if (Feature2dBase_GetDrawGroup(f) == 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                Draw2dDocument* d = GetNativeDrawDocument();
                DrawGroup2dFeature* dg = Feature2dBase_GetDrawGroupFeature(f, d);
                if(dg == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                var shape = (DrawGroupShape)doc.FindShapeByRecordId(Feature2dBase_GetRecordID((Feature2dBase*)dg));
                GC.KeepAlive(this);
                return shape;
            }
        }
        public override bool IsComposite { get; }

        /// <summary>
        /// Move, Rotate and Scale all delegate to Transform and differ only in the arguments they
        /// vary. Move passes two distinct points. Rotate puts its angle in the fourth argument with
        /// 1 and 1 before it. Scale passes its factors in the second and third arguments with 0 in
        /// the fourth.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            Transform(point1, 1, 1, 0, point2);
        }

        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1, 1, angle, point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0, point);
        }

        /// <summary>
        /// Creates a new document record; this is limited to Document shapes that are not
        /// attachment points. Draw2dDocument_Clone returns the new record ID, or -1 on failure, and
        /// the copy is returned as the managed shape found for that ID.
        /// </summary>
        public override unsafe Shape Copy()
        {
            EnsureObject();
            if(shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }
            if(Feature2dBase_GetFeatureType(GetNativeFeature()) == FeatureType.AttachmentPoint)
            {
                throw new System.NotSupportedException();
            }
            long copyShapeID = Draw2dDocument_Clone(GetNativeDrawDocument(), recordId, 0, 1);
            if(copyShapeID == -1)
            {
                throw new System.InvalidOperationException();
            }
            var shape = doc.FindShapeByRecordId(copyShapeID);
            GC.KeepAlive(this);
            return shape;
        }

        /// <summary>
        /// Erases the record from the native document. Only Document shapes other than attachment
        /// points qualify, and a 0 result from Draw2dDocument_Erase is treated as failure.
        /// </summary>
        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (Feature2dBase_GetFeatureType(GetNativeFeature()) == FeatureType.AttachmentPoint)
                {
                    throw new System.NotSupportedException();
                }
                if (Draw2dDocument_Erase(GetNativeDrawDocument(), recordId, 1) == 0)
                {
                    throw new System.InvalidOperationException();
                }
                GC.KeepAlive(this);
            }
            else
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike Copy, Clone adds nothing to a document. It builds a new managed shape from the
        /// native feature through ShapeClass.CreateShape, works in any mode, and rejects base
        /// points, dimension styles and attachment points.
        /// </summary>
        public override unsafe Shape Clone()
        {
            EnsureObject();
            Feature2dBase* f = GetNativeFeature();
            FeatureType type = Feature2dBase_GetFeatureType(f);
            switch(type)
            {
                case FeatureType.BasePoint:
                case FeatureType.DimensionStyle:
                case FeatureType.AttachmentPoint:
                    throw new System.NotSupportedException();
            }
            var shape = ShapeClass.CreateShape(f);
            GC.KeepAlive(this);
            return shape;
        }

        /// <summary>
        /// Each Set* method switches the wrapper to one mode and writes only the fields that mode
        /// reads. None of them validates its arguments, so a bad record ID or index surfaces on the
        /// next member that calls EnsureObject.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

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

        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the native pointer for the current mode on every call. Document reads the
        /// record, Region takes child recordId of the owning region, MasterDrawComponent takes
        /// entry recordId of the component definition, LayoutRegion returns the layout's region
        /// itself, and the hatch modes read a boundary of the owning hatch. A null result means no
        /// feature was found.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            switch(shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    Draw2dDocument* d2f = GetNativeDrawDocument();
                    if (d2f == null)
                        return null;
                    var feature = Draw2dDocument_GetFeature(d2f, recordId);
                    GC.KeepAlive(this);
                    return feature;

                case IShapeClassAdaptor.ShapeClassType.Region:
                    var rgn = GetNativeRegionFeature();
                    if (rgn == null)
                        return null;
                    var f = Feature2dBase_GetRegionFeature(rgn, (int)recordId);
                    GC.KeepAlive(this);
                    return f;

                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    var parent = GetNativeDrawComponentDefine();
                    if (parent == null)
                        return null;
                    var feature2 = DrawingFeatureBase_GetFeature((DrawingFeatureBase*)parent, recordId);
                    GC.KeepAlive(this);
                    return feature2;

                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    return (Feature2dBase*)GetNativeRegionFeature();

                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    var hatch = GetNativeHatchFeature();
                    if (hatch == null)
                        return null;
                    return (Feature2dBase*)Feature2dBase_GetOuterBoundaryFeature(hatch);

                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    var hatch2 = GetNativeHatchFeature();
                    if (hatch2 == null)
                        return null;
                    // The inner boundary index is range-checked against the native count before
                    // the int cast. With 2 inner boundaries, index 0 or 1 returns a feature, while
                    // 2 or -1 falls through to null.
                    if (recordId >= 0)
                    {
                        int num = Feature2dBase_GetInnerBoundaryCount(hatch2);
                        if (recordId < num)
                            return (Feature2dBase*)Feature2dBase_GetInnerBoundaryFeature(hatch2, (int)recordId);
                    }
                    GC.KeepAlive(this);
                    return null;

                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return temporaryFeature;
                default:
                    return null;

            }
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature(UpdateAllMask);
        }

        /// <summary>
        /// Returns null unless the mode is Region or LayoutRegion. For Region, the owning region
        /// shape's native feature is reinterpreted as a Region2dFeature*. For LayoutRegion, it is
        /// the region of the layout's native layout, or null when GetNativeLayout gives null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
                return null;
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                var feature = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                return (Region2dFeature*)feature;
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                var layout = this.layout.GetNativeLayout();
                if(layout == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                var rgn = PartDrawingLayout_GetRegionFeature(layout);
                GC.KeepAlive(this);
                return rgn;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Hatch boundary modes reinterpret the owning hatch shape's native feature as a
        /// Hatch2dFeature*; other modes get null.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                return null;
            var feature = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
            GC.KeepAlive(this);
            return (Hatch2dFeature*)feature;
        }

        /// <summary>
        /// Only MasterDrawComponent shapes have a component definition, taken from the owning
        /// master component.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                return null;
            var component = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return component;
        }

        /// <summary>
        /// Ensure the object is valid.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes have no document, so only they skip the draw document check.
            if(shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if(GetNativeDrawDocument() == null)
                    throw new ObjectDisposedException("");
            }
            Feature2dBase* f = GetNativeFeature();
            if (f == null)
                throw new ObjectDisposedException("");

            // The native feature type must map to exactly this runtime type. A record that now
            // holds another kind of feature, or an instance of a subclass of the mapped type,
            // fails the comparison and is reported as disposed.
            if(ShapeClass.GetShapeClassType(Feature2dBase_GetFeatureType(f)) != this.GetType())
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
            UpdateNativeFeature(feature, UpdateAllMask);
        }

        /// <summary>
        /// Decides whether a layer ID may be assigned. Attachment points never accept one. Shapes
        /// backed by a document need an existing, unlocked layer, but Location and BasePoint also
        /// accept 0 without a layer. Temporary shapes do no lookup: Location and BasePoint accept
        /// any ID of 0 or more, and other types need 1 or more, so 0 for a line is refused.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType type = Feature2dBase_GetFeatureType(GetNativeFeature());
            if(type == FeatureType.AttachmentPoint)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool bl = false;
            if(shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // This lookup goes through GetNativeDrawDocument for every non-Temporary mode,
                // including region and hatch boundary shapes.
                LayerFeature* layer = DrawDatabase_FindLayerByID(Draw2dDocument_GetDataBase(GetNativeDrawDocument()), layerId);
                switch(type)
                {
                    case FeatureType.Location:
                    case FeatureType.BasePoint:
                        if (layerId == 0 || (layer != null && LayerFeature_GetLocked(layer) == 0))
                        {
                            bl = true;
                        }
                        break;
                    default:
                        if (layer != null && LayerFeature_GetLocked(layer) == 0)
                        {
                            bl = true;
                        }
                        break;
                }
            }
            else
            {
                switch(type)
                {
                    case FeatureType.Location:
                    case FeatureType.BasePoint:
                        {
                            // Together the two tests accept any layerId of 0 or more.
                            if(layerId == 0 || layerId >= 1)
                            {
                                bl = true;
                            }
                            break;
                        }
                    default:
                        {
                            if(layerId >= 1)
                            {
                                bl = true;
                            }
                            break;
                        }
                }
            }
            GC.KeepAlive(this);
            return bl;
        }

        /// <summary>
        /// Both branches end in ReleaseResources, because DisposeResources only forwards to it; the
        /// flag changes nothing in this class.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeResources();
            }
            else
            {
                ReleaseResources();
            }
        }

        /// <summary>
        /// Sealed, so derived types extend disposal through Dispose(bool). SuppressFinalize follows
        /// once resources have been released.
        /// </summary>
        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
