/*
 * Adapts a native 2D feature to the managed shape API for every kind of container the feature can
 * live in: the document itself, a region, a master draw component, a layout region, a hatch's
 * outer or inner region, or a temporary feature. One of the Set methods must run first. It records
 * the container kind in shapeClassType, together with the owner object and a record id or index.
 * GetNativeFeature then switches on that kind and locates the native pointer again on each call,
 * so no feature pointer is cached except the temporary one. Public members call EnsureObject
 * before they touch native memory and GC.KeepAlive afterwards. Copy and Delete change the
 * document, so they are allowed only for document shapes and reject tolerance features.
 */
using System;
using System.Runtime.ExceptionServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using VallaTra;


namespace VallaTra
{
    using ShapeClassType = IShapeClassAdaptor.ShapeClassType;

    abstract partial class ShapeAdapterBase2:OleObjectShape,IShapeClassAdaptor,IDisposable
    {
        /// <summary>
        /// Owning document, set by each Set method; it is used for colour, layer, drawing and shape
        /// lookups.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Selects how GetNativeFeature locates the native feature; it holds the enum's zero value
        /// until a Set method runs.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Holds the record id in the native document for Document shapes, the position inside the
        /// component for MasterDrawComponent shapes, or the child index for Region and
        /// HatchInnerRegion shapes.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Native feature returned as is for Temporary shapes; it starts out null.
        /// </summary>
        unsafe protected Feature2dBase* temporaryFeature;
        /// <summary>
        /// Created on the first Attributes access and reused on later ones.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        unsafe public ShapeAdapterBase2()
        { 
            temporaryFeature = (Feature2dBase*)0;
        }

        public override IntPtr RecordID
        {
            get 
            {
                EnsureObject();

                IntPtr rval;

                // Only document shapes have a real record id; every other kind reports -1.
                switch (shapeClassType)
                {
                    case ShapeClassType.Document:
                        rval = new IntPtr(recordId);
                        break;
                    default:
                        rval = new IntPtr(-1);
                        break;
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override int Number
        {
            get
            {
                EnsureObject();

                int rval;

                unsafe
                {
                    Feature2dBase* pFtmp = GetNativeFeature();

                    // Reads the number straight from whatever native feature the current container
                    // kind resolves to.
                    rval = Feature2dBase.bxnr(pFtmp);
                }
                GC.KeepAlive(this);
                return rval;
            }
        }

        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();

                // Attributes exist only for document, master-component and temporary shapes;
                // region, layout-region and hatch sub-shapes return null.
                switch (shapeClassType)
                {
                    case ShapeClassType.Document:
                    case ShapeClassType.MasterDrawComponent:
                    case ShapeClassType.Temporary:
                        break;
                    default:
                        return null;
                }

                unsafe
                {
                    // Tolerance features have no attribute collection, so null is returned.
                    if (Feature2dBase.bwya((Feature2dBase*)GetNativeFeature())
                        == FeatureType.FT_TOLERENCE)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }

                    // The collection is created once, holding the document and this adapter.
                    if (attributes == null)
                        attributes = new ShapeAttributeCollectionClass(doc,this);
                    return attributes;
                }
            }
        }

        public override Document Document
        {
            get 
            {
                EnsureObject();

                // Temporary shapes hide their document and report null.
                switch (shapeClassType)
                {
                    case ShapeClassType.Temporary:
                        return null;
                    default:
                        break;
                }
                return doc;
            }
        }

        public override Drawing Drawing
        {
            get 
            {
                EnsureObject();
                unsafe
                {
                    Drawing rval;
                    switch (shapeClassType)
                    {
                        case ShapeClassType.Document:
                            {
                                // Asks the native document for the drawing feature tied to
                                // recordId, then maps the id read from that feature to a managed
                                // Drawing through the document.
                                DrawingFeatureBase* pDB = Draw2dDocument.bwyk(GetNativeDrawDocument(), recordId);

                                rval = doc.GetDrawingByID(DrawingFeatureBase.bxoi(pDB));
                                break;
                            }
                        // Region and hatch sub-shapes report the drawing of the shape that
                        // contains them.
                        case ShapeClassType.Region:
                            rval = ((Shape)regionShape).Drawing;
                            break;
                        case ShapeClassType.HatchOuterRegion:
                        case ShapeClassType.HatchInnerRegion:
                            rval = ((Shape)hatchShape).Drawing;
                            break;
                        // Master-component, layout-region and temporary shapes return null here.
                        default:
                            return null;
                    }
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }

        public override Layer Layer
        {
            get 
            {
                EnsureObject();

                // Shapes that are not stored directly on a layer return null; master-component and
                // document shapes go on to read their feature's layer id.
                switch (shapeClassType)
                {
                    case ShapeClassType.Temporary:
                    case ShapeClassType.Region:
                    case ShapeClassType.LayoutRegion:
                    case ShapeClassType.HatchOuterRegion:
                    case ShapeClassType.HatchInnerRegion:
                        return null;
                }
                unsafe
                {
                    Feature2dBase* pF2d = GetNativeFeature();

                    // LayerID returns -1 for tolerance features, but this getter throws
                    // NotSupportedException for them.
                    if (Feature2dBase.bwya(pF2d)== FeatureType.FT_TOLERENCE)
                        throw new System.NotSupportedException();

                    // The native layer id is resolved to a managed Layer through the document's
                    // layer table.
                    Layer rval = doc.LayerTable.GetLayerByID(Feature2dBase.bxko(pF2d));
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }

        public override int LayerID
        {
            get 
            {
                EnsureObject();

                // Region and hatch sub-shapes report -1; temporary shapes are not listed here, so
                // they read their feature's layer id.
                switch (shapeClassType)
                {
                    case ShapeClassType.Region:
                    case ShapeClassType.LayoutRegion:
                    case ShapeClassType.HatchOuterRegion:
                    case ShapeClassType.HatchInnerRegion:
                        return -1;
                }

                unsafe
                {
                    Feature2dBase* pF2d = GetNativeFeature();

                    if (Feature2dBase.bwya(pF2d) == FeatureType.FT_TOLERENCE)
                    {
                        GC.KeepAlive(this);
                        return -1;
                    }

                    int rval = Feature2dBase.bxko(pF2d);
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }

        public override bool IsTemporary
        {
            get
            {
                EnsureObject();

                return (shapeClassType == ShapeClassType.Temporary);
            }
        }

        public override DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    DrawGroup2dFeature* pDGitem;

                    Feature2dBase* pFBase = GetNativeFeature();

                    // A zero result ends the lookup with null before the group feature is fetched.
                    if (Feature2dBase.bxnv(pFBase) == 0)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }

                    Draw2dDocument* pDoc=GetNativeDrawDocument();

                    pDGitem = Feature2dBase.bxpv(pFBase, pDoc);

                    if (pDGitem==null)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }

                    // The group feature's record id is mapped back to a managed shape through the
                    // document and cast to DrawGroupShape.
                    DrawGroupShape rval = (DrawGroupShape)doc.FindShapeByRecordId(Feature2dBase.bwyb((Feature2dBase*)pDGitem));
                    GC.KeepAlive(this);
                    return rval;
                }
            }
        }

        public override bool IsComposite { get; }

        /// <summary>
        /// Move, Rotate and Scale all pass their arguments to Transform as (base point, scaleX,
        /// scaleY, angle, target point). Move uses scale 1,1 and angle 0 to go from point1 to
        /// point2. Rotate keeps the point fixed and passes the angle. Scale keeps the point fixed
        /// with an angle of 0.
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

        public override Shape Copy() 
        {
            EnsureObject();

            // Only document shapes have a record in the native document that can be copied.
            if (shapeClassType != ShapeClassType.Document)
                throw new NotSupportedException();

            unsafe
            {
                if (Feature2dBase.bwya(GetNativeFeature()) == FeatureType.FT_TOLERENCE)
                    throw new NotSupportedException();

                // Copies the record natively; the returned position identifies the new record, and
                // -1 signals failure.
                long pos = Draw2dDocument.bxpg(GetNativeDrawDocument(), recordId, 
                    0, 1);

                if (pos == -1)
                    throw new System.InvalidOperationException();

                // The copy is returned as the managed shape found at its new record position.
                Shape rval = doc.FindShapeByRecordId(pos);

                GC.KeepAlive(this);
                return rval;
            }
        }

        public override void Delete()
        {
            EnsureObject();

            if (shapeClassType != ShapeClassType.Document)
                throw new System.NotSupportedException();

            unsafe
            {
                if (Feature2dBase.bwya(GetNativeFeature()) == FeatureType.FT_TOLERENCE)
                    throw new System.NotSupportedException();

                // A zero return from the native delete is treated as failure and raises
                // InvalidOperationException.
                long rval = Draw2dDocument.bxph(GetNativeDrawDocument(), recordId, 1);

                if (rval == 0)
                    throw new System.InvalidOperationException();
            }
            GC.KeepAlive(this);
        }

        public override Shape Clone()
        {
            EnsureObject();

            unsafe
            {
                Feature2dBase* pFbase = GetNativeFeature();
                FeatureType ftr = Feature2dBase.bwya(pFbase);

                // Unlike Copy, Clone accepts every container kind, but it rejects text, tolerance
                // and document features before building a shape from the native feature.
                switch (ftr)
                {
                    case FeatureType.FT_TEXT:
                    case FeatureType.FT_TOLERENCE:
                    case FeatureType.FT_DOCUMENT:
                        throw new NotSupportedException();
                }

                Shape rval = ShapeClass.CreateShape(pFbase);
                GC.KeepAlive(this);
                return rval;
            }
        }

        /// <summary>
        /// Binds the adapter to a document record; from then on GetNativeFeature looks the record
        /// up by recordId on every call.
        /// </summary>
        virtual public void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = ShapeClassType.Document;
        }

        /// <summary>
        /// index is the child position inside the parent region's feature and is cast to int when
        /// it is read.
        /// </summary>
        virtual public void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        { 
            shapeClassType = ShapeClassType.Region;
            this.doc = doc;
            this.regionShape =  regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// pos is the feature position inside the master component's definition.
        /// </summary>
        virtual public void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// A layout region has no index, because the layout's region feature itself is the shape.
        /// </summary>
        virtual public void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout= layout;
        }

        /// <summary>
        /// The outer boundary is a single feature of the hatch, so no index is stored and recordId
        /// keeps its previous value.
        /// </summary>
        virtual public void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// index selects one inner boundary of the hatch.
        /// </summary>
        virtual public void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Returns null instead of throwing when any owner pointer is missing, and EnsureObject
        /// turns that null into ObjectDisposedException.
        /// </summary>
        unsafe virtual public Feature2dBase* GetNativeFeature()
        {
            long index;

            switch (shapeClassType)
            {
                case ShapeClassType.Document:
                    {
                        Draw2dDocument* pDoc = GetNativeDrawDocument();

                        if (pDoc == null) return (Feature2dBase*)0;

                        Feature2dBase* rval2 = Draw2dDocument.bxal(pDoc, recordId);
                        // Keeps this adapter reachable until the native lookup has returned, so
                        // garbage collection cannot run while native pointers are in use.
                        GC.KeepAlive(this);
                        return rval2;
                    }
                case ShapeClassType.Region:
                    {
                        Region2dFeature* pRF = GetNativeRegionFeature();

                        if (pRF == null)
                            return (Feature2dBase*)0;

                        // Fetches the child feature at the stored index from the parent region.
                        Feature2dBase* rval2 = Region2dFeature.bwyg(pRF, (int)recordId);
                        GC.KeepAlive(this);
                        return rval2;
                    }
                case ShapeClassType.MasterDrawComponent :
                    {
                        DrawComponent2dFeatureDefine* pDC = GetNativeDrawComponentDefine();

                        if (pDC == null)
                            return (Feature2dBase*)0;

                        // Looks the feature up by position inside the component definition.
                        Feature2dBase* rval2 = DrawComponent2dFeatureDefine.bxoj(
                            (DrawingFeatureBase*)pDC, recordId);
                        GC.KeepAlive(this);
                        return rval2;
                    }
                case ShapeClassType.LayoutRegion:
                    // For a layout region, the region feature itself is returned as the shape's
                    // feature.
                    return (Feature2dBase*)GetNativeRegionFeature();
                case ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* pHf = GetNativeHatchFeature();

                        if (pHf == null) return (Feature2dBase*)0;

                        return (Feature2dBase*)Hatch2dFeature.bwyn(pHf);
                    }
                case ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* pHf = GetNativeHatchFeature();

                        if (pHf == null) return (Feature2dBase*)0;

                        // Bounds check against the upper bound read from the hatch: with a bound
                        // of 3, index 2 is fetched, while 3 or -1 give null.
                        if (recordId >= 0)
                        {
                            index = Hatch2dFeature.bwyp(pHf);
                            if (recordId < index)
                            {
                                return (Feature2dBase*)Hatch2dFeature.bwyq(pHf, (int)recordId);
                            }
                        }

                        GC.KeepAlive(this);
                        return (Feature2dBase*)0;
                    }
                // Temporary features are held directly and need no owner lookup.
                case ShapeClassType.Temporary :
                    return temporaryFeature;
                default:
                    return (Feature2dBase*)0;
            }
        }

        unsafe virtual public Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the ushort overload with the value 3, the same value that
            // UpdateNativeFeature passes.
            return CopyNativeFeature((ushort)3);
        }

        unsafe virtual public Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case ShapeClassType.Region:
                case ShapeClassType.LayoutRegion:
                    break;
                default:
                    return (Region2dFeature*)0;
            }

            // Region sub-shapes use their parent region's native feature.
            if  (shapeClassType==ShapeClassType.Region)
            {
                Region2dFeature* rval = (Region2dFeature*)regionShape.GetNativeFeature();
                GC.KeepAlive(this);
                return rval;
            }

            // Layout regions use the region held by the layout, or null if the layout has no
            // native object.
            if (shapeClassType == ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* pPldl = layout.GetNativeLayout();
                if (pPldl==null)
                {
                    GC.KeepAlive(this);
                    return (Region2dFeature*)0;
                }

                Region2dFeature* rval = PartDrawingLayout.bxoh(pPldl);
                GC.KeepAlive(this);
                return rval;
            }

            GC.KeepAlive(this);
            return (Region2dFeature*)0;
        }

        unsafe virtual public Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case ShapeClassType.HatchOuterRegion:
                case ShapeClassType.HatchInnerRegion:
                    break;
                default:
                    return (Hatch2dFeature*)0;
            }

            // Both hatch kinds share the parent hatch shape's native feature.
            Hatch2dFeature* rval = (Hatch2dFeature*)hatchShape.GetNativeFeature();
            GC.KeepAlive(this);
            return rval;
        }

        unsafe virtual public DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != ShapeClassType.MasterDrawComponent)
                return (DrawComponent2dFeatureDefine*)0;

            // Master-component shapes resolve their definition through the owning component on
            // every call.
            DrawComponent2dFeatureDefine* rval = (DrawComponent2dFeatureDefine*)masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return rval;
        }

        virtual public void EnsureObject()
        {
            // Temporary shapes skip the document check because they are not tied to a document.
            // All kinds then need a non-null feature whose type still maps to this exact class.
            // Example: if the record now holds a feature of another type, the class comparison
            // fails and ObjectDisposedException is thrown.
            switch (shapeClassType)
            {
                case ShapeClassType.Temporary:
                    break;
                default:
                    unsafe
                    {
                        if (GetNativeDrawDocument() == null)
                            throw new System.ObjectDisposedException("");
                    }
                    break;
            }
            
            unsafe
            {
                Feature2dBase* pF = GetNativeFeature();

                if (pF == null)
                    throw new System.ObjectDisposedException("");

                if (ShapeClass.GetShapeClassType(Feature2dBase.bwya(pF)) != this.GetType())
                    throw new System.ObjectDisposedException("");
            }
            GC.KeepAlive(this);
        }

        virtual public IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        unsafe virtual public void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, (ushort)3);
        }

        /// <summary>
        /// Decides whether layerId may be assigned to this shape's feature; tolerance features
        /// accept no layer at all.
        /// </summary>
        unsafe protected bool IsValidLayerID(int layerId)
        {
            FeatureType ftr = Feature2dBase.bwya(GetNativeFeature());

            if (ftr == FeatureType.FT_TOLERENCE)
            {
                GC.KeepAlive(this);
                return false;
            }

            bool rval = false;
            if (shapeClassType == ShapeClassType.Temporary)
            {
                // Temporary shapes consult no layer table: text and dimension features accept any
                // id of 0 or more, and other features need 1 or more.
                switch (ftr)
                {
                    case FeatureType.FT_DIMENSION:
                    case FeatureType.FT_TEXT:
                        if (layerId == 0 || layerId >= 1)
                            rval = true;
                        break;
                    default :
                        if (layerId >= 1)
                            rval = true;
                        break;
                }
            }
            else
            {
                // Document-backed shapes look the id up in the document's layer table. A layer is
                // accepted only if it is found and the value read from it is 0, and text and
                // dimension features also accept layer 0.
                LayerFeature* pLF = LayerFeatureTable.bxol(Draw2dDocument.bxjw(GetNativeDrawDocument()), layerId);
                switch (ftr)
                {
                    case FeatureType.FT_TEXT:
                    case FeatureType.FT_DIMENSION:
                        if (layerId == 0 || (pLF != null && LayerFeature.bxok(pLF) == 0))
                            rval = true;
                        break;
                    default:
                        if (pLF != null && LayerFeature.bxok(pLF) == 0)
                            rval = true;
                        break;
                }
            }

            GC.KeepAlive(this);
            return rval;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both paths end in cgij; the disposing flag only decides whether it is reached
            // through DisposeManaged.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                cgij();
            }
        }

        private void DisposeManaged()
        {
            cgij();
        }

        sealed public override void Dispose()
        {
            Dispose(true);
            // SuppressFinalize keeps the garbage collector from finalizing this object after the
            // explicit dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
