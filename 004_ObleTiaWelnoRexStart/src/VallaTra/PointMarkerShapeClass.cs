/*
 * Wraps one native 2D drawing feature, here a point marker, as a managed shape whose native
 * pointer is looked up again on every access instead of being stored. One of the Set* methods must
 * run first: it records which kind of owner holds the feature (a document, a region, a master draw
 * component, a layout, a hatch's outer or inner region, or a temporary feature), and
 * GetNativeFeature uses that kind to find the pointer. Almost every member calls EnsureObject
 * before reading, so a wrapper whose feature has gone throws ObjectDisposedException. GC.KeepAlive
 * follows native calls so the finalizer, which releases native state, cannot run while a pointer
 * is still in use.
 */
using System;
using System.Runtime.ExceptionServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class ShapeBase6 : PointMarkerShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Only a Document shape holds a real record id in recordId; the other kinds keep a child
        /// index or position there, so they report -1 instead.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                // Throws ObjectDisposedException if the owning document or the feature itself can
                // no longer be resolved.
                this.EnsureObject();
                IntPtr result;
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    result = new IntPtr(this.recordId);
                }
                else
                {
                    result = new IntPtr(-1);
                }
                // Keeps the wrapper reachable until the value is built, so the finalizer cannot
                // release native state in the middle of the read.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int Number
        {
            get
            {
                this.EnsureObject();
                // GetNativeFeature resolves the pointer again here; EnsureObject has already
                // confirmed it is not null.
                int num = NativeApi.GetNumber(this.GetNativeFeature());
                GC.KeepAlive(this);
                return num;
            }
        }

        public override unsafe ShapeAttributeCollection Attributes
        {
            get
            {
                this.EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                ShapeAttributeCollection result;
                // Region, LayoutRegion and both hatch region kinds have no attribute collection
                // and get null.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document || shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    // WtvBlock features never expose attributes, even when document-backed.
                    if (NativeApi.GetFeatureType(this.GetNativeFeature()) == FeatureType.WtvBlock)
                    {
                        GC.KeepAlive(this);
                        result = null;
                    }
                    else
                    {
                        // The collection is created on first use and cached in the attributes
                        // field, so later reads return the same instance.
                        if (this.attributes == null)
                        {
                            this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
                        }
                        result = this.attributes;
                    }
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }

        public override Document Document
        {
            get
            {
                this.EnsureObject();
                // A temporary shape belongs to no document, so callers get null even though doc
                // may be set.
                return (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) ? this.doc : null;
            }
        }

        public override unsafe Drawing Drawing
        {
            get
            {
                this.EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                Drawing result;
                // The drawing comes from wherever the feature lives: a document feature's drawing
                // id, or the parent region or hatch shape's own Drawing.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
                {
                    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
                    {
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                        {
                            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                            {
                                // Master draw component, layout region, temporary and any other
                                // kinds have no drawing of their own, so both branches give null.
                                result = null;
                            }
                            else
                            {
                                result = null;
                            }
                        }
                        else
                        {
                            // Both hatch region kinds delegate to the hatch that owns them.
                            Drawing drawing = this.hatchShape.Drawing;
                            GC.KeepAlive(this);
                            result = drawing;
                        }
                    }
                    else
                    {
                        // A region child shares the drawing of the region shape that contains it.
                        Drawing drawing = this.regionShape.Drawing;
                        GC.KeepAlive(this);
                        result = drawing;
                    }
                }
                else
                {
                    // The drawing feature is looked up by record id and its drawing id is then
                    // mapped to the document's managed Drawing.
                    DrawingFeatureBase* featurePtr = NativeApi.GetDrawingFeature(this.GetNativeDrawDocument(), this.recordId);
                    Drawing drawing = this.doc.GetDrawingByID(NativeApi.GetDrawingId(featurePtr));
                    GC.KeepAlive(this);
                    result = drawing;
                }
                return result;
            }
        }

        public override unsafe Layer Layer
        {
            get
            {
                this.EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                Layer result;
                // Temporary shapes and all region-type shapes have no layer object and return
                // null.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = this.GetNativeFeature();
                    if (NativeApi.GetFeatureType(nativeFeature) == FeatureType.WtvBlock)
                    {
                        // Unlike LayerID, which returns -1 for a WtvBlock, this getter throws.
                        throw new NotSupportedException();
                    }
                    // The native layer id is mapped through the document's layer table to a
                    // managed Layer.
                    Layer layer = this.doc.LayerTable.GetLayerByID(NativeApi.GetLayerId(nativeFeature));
                    GC.KeepAlive(this);
                    result = layer;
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
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                int result;
                // Unlike Layer, this getter still reads the id for Temporary shapes, because it
                // needs no document layer table.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = this.GetNativeFeature();
                    if (NativeApi.GetFeatureType(nativeFeature) == FeatureType.WtvBlock)
                    {
                        GC.KeepAlive(this);
                        // -1 marks "no layer" for both WtvBlock features and region-type shapes.
                        result = -1;
                    }
                    else
                    {
                        int num = NativeApi.GetLayerId(nativeFeature);
                        GC.KeepAlive(this);
                        result = num;
                    }
                }
                else
                {
                    result = -1;
                }
                return result;
            }
        }

        public override bool IsTemporary
        {
            get
            {
                this.EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                bool result;
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }

        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                this.EnsureObject();
                Feature2dBase* nativeFeature = this.GetNativeFeature();
                DrawGroupShape result;
                // A draw group id of 0 means the feature belongs to no group.
                if (NativeApi.GetDrawGroupId(nativeFeature) == 0)
                {
                    GC.KeepAlive(this);
                    result = null;
                }
                else
                {
                    Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
                    // The group feature can still be missing in the document even when the id is
                    // non-zero; that case also gives null.
                    DrawGroup2dFeature* ptr = NativeApi.FindDrawGroup(nativeFeature, nativeDrawDocument);
                    if (ptr == null)
                    {
                        GC.KeepAlive(this);
                        result = null;
                    }
                    else
                    {
                        // The group's record id is turned back into its managed wrapper; the cast
                        // throws InvalidCastException if that wrapper is not a DrawGroupShape.
                        DrawGroupShape drawGroupShape = (DrawGroupShape)this.doc.FindShapeByRecordId(NativeApi.GetRecordId((Feature2dBase*)ptr));
                        GC.KeepAlive(this);
                        result = drawGroupShape;
                    }
                }
                return result;
            }
        }

        public override bool IsComposite { get; }

        /// <summary>
        /// Unit scales and a zero angle are passed, with point1 as the source and point2 as the
        /// target.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            this.Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        /// <summary>
        /// The same point is passed as source and target, so only the angle differs from the
        /// neutral values Move uses.
        /// </summary>
        public override void Rotate(Point2d point, double angle)
        {
            this.Transform(point, 1.0, 1.0, angle, point);
        }

        /// <summary>
        /// As with Rotate, source and target are the same point; only the two scale factors vary.
        /// </summary>
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            this.Transform(point, scaleX, scaleY, 0.0, point);
        }

        /// <summary>
        /// Copies the feature inside its document and returns the managed wrapper for the new
        /// record.
        /// </summary>
        public override unsafe Shape Copy()
        {
            this.EnsureObject();
            // Only document-backed shapes can be copied; child, region and temporary shapes throw.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            Feature2dBase* nativeFeature = this.GetNativeFeature();
            if (NativeApi.GetFeatureType(nativeFeature) == FeatureType.WtvBlock)
            {
                throw new NotSupportedException();
            }
            Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
            // The native copy returns the new record's id, or -1 on failure.
            long num = NativeApi.CopyFeature(nativeDrawDocument, this.recordId, 0L, 1);
            if (num == -1L)
            {
                throw new InvalidOperationException();
            }
            // The new shape is found by record id, so the result is a separate wrapper from this
            // one.
            Shape result = this.doc.FindShapeByRecordId(num);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Removes the feature from its document; this wrapper stays in place, but later calls that
        /// run EnsureObject throw once the feature can no longer be resolved.
        /// </summary>
        public override unsafe void Delete()
        {
            this.EnsureObject();
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            Feature2dBase* nativeFeature = this.GetNativeFeature();
            if (NativeApi.GetFeatureType(nativeFeature) == FeatureType.WtvBlock)
            {
                throw new NotSupportedException();
            }
            Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
            // A zero return from the native delete means failure and becomes
            // InvalidOperationException.
            if (NativeApi.DeleteFeature(nativeDrawDocument, this.recordId, 1) == 0)
            {
                throw new InvalidOperationException();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Unlike Copy, cloning is not limited to document-backed shapes; what it rejects is
        /// decided by native feature type.
        /// </summary>
        public override unsafe Shape Clone()
        {
            this.EnsureObject();
            Feature2dBase* nativeFeature = this.GetNativeFeature();
            FeatureType featureType = NativeApi.GetFeatureType(nativeFeature);
            switch (featureType)
            {
                // Groups, Vie features and WtvBlock features cannot be cloned and throw
                // NotSupportedException.
                case FeatureType.DrawGroup:
                case FeatureType.Vie:
                case FeatureType.WtvBlock:
                    throw new NotSupportedException();
            }
            // ShapeClass.CreateShape builds the new shape from the resolved native feature.
            Shape result = ShapeClass.CreateShape(nativeFeature);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Makes this a document shape; recordId is the feature's record id in the document.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// For a region child, recordId holds the child's index inside the parent region, not a
        /// document record id.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// For a master draw component child, recordId holds the child's position in the component
        /// definition.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// A layout region shape stands for the layout's own region; recordId is left as it was and
        /// is not read for this kind.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// The outer region is taken straight from the hatch, so recordId is not changed here.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// recordId holds the inner region's index, which GetNativeFeature checks against the
        /// hatch's inner region count.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the native pointer from shapeClassType and the owner fields on every call,
        /// giving null whenever the owner or the indexed child cannot be found; EnsureObject turns
        /// that null into ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            Feature2dBase* result;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
                {
                    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                    {
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
                        {
                            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
                            {
                                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                                {
                                    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                                    {
                                        // A kind not matched by any branch resolves to null.
                                        result = null;
                                    }
                                    else
                                    {
                                        // The temporary feature is the only pointer this class
                                        // stores.
                                        result = this.temporaryFeature;
                                    }
                                }
                                else
                                {
                                    Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
                                    if (nativeHatchFeature == null)
                                    {
                                        result = null;
                                    }
                                    else if (this.recordId >= 0L)
                                    {
                                        long num = NativeApi.GetHatchInnerRegionCount(nativeHatchFeature);
                                        long num2 = this.recordId;
                                        if (num2 < num)
                                        {
                                            // The long index is narrowed to int only after the
                                            // bounds check passes.
                                            result = (Feature2dBase*)NativeApi.GetHatchInnerRegion(nativeHatchFeature, (int)num2);
                                        }
                                        else
                                        {
                                            GC.KeepAlive(this);
                                            result = null;
                                        }
                                    }
                                    else
                                    {
                                        GC.KeepAlive(this);
                                        result = null;
                                    }
                                }
                            }
                            else
                            {
                                Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
                                if (nativeHatchFeature == null)
                                {
                                    result = null;
                                }
                                else
                                {
                                    // The outer region needs no index; the hatch pointer alone is
                                    // enough.
                                    result = (Feature2dBase*)NativeApi.GetHatchOuterRegion(nativeHatchFeature);
                                }
                            }
                        }
                        else
                        {
                            // A layout region shape's feature is the region itself, not a child of
                            // it.
                            result = (Feature2dBase*)this.GetNativeRegionFeature();
                        }
                    }
                    else
                    {
                        DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
                        if (nativeDrawComponentDefine == null)
                        {
                            result = null;
                        }
                        else
                        {
                            // The component definition is passed as a drawing feature so that its
                            // child at position recordId can be fetched.
                            Feature2dBase* featurePtr = NativeApi.GetComponentChildFeature((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
                            GC.KeepAlive(this);
                            result = featurePtr;
                        }
                    }
                }
                else
                {
                    Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
                    if (nativeRegionFeature == null)
                    {
                        result = null;
                    }
                    else
                    {
                        // The region child is fetched by index, with recordId narrowed to int.
                        Feature2dBase* featurePtr2 = NativeApi.GetRegionChildFeature(nativeRegionFeature, (int)this.recordId);
                        GC.KeepAlive(this);
                        result = featurePtr2;
                    }
                }
            }
            else
            {
                Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    result = null;
                }
                else
                {
                    // Document features are looked up by record id; a null document gives null and
                    // no lookup is attempted.
                    Feature2dBase* featurePtr3 = NativeApi.GetFeature(nativeDrawDocument, this.recordId);
                    GC.KeepAlive(this);
                    result = featurePtr3;
                }
            }
            return result;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the overload with a fixed argument of 3.
            return this.CopyNativeFeature(3);
        }

        /// <summary>
        /// Returns the region pointer for Region and LayoutRegion shapes and null for every other
        /// kind.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            Region2dFeature* result;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                result = null;
            }
            else if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
            {
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
                {
                    GC.KeepAlive(this);
                    result = null;
                }
                else
                {
                    // A layout whose native object is gone gives null rather than throwing.
                    PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
                    if (nativeLayout == null)
                    {
                        GC.KeepAlive(this);
                        result = null;
                    }
                    else
                    {
                        Region2dFeature* region2dFeature = NativeApi.GetLayoutRegion(nativeLayout);
                        GC.KeepAlive(this);
                        result = region2dFeature;
                    }
                }
            }
            else
            {
                // For a region child, the parent region shape's own resolved feature is
                // reinterpreted as a region pointer.
                Feature2dBase* nativeFeature = ((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                result = (Region2dFeature*)nativeFeature;
            }
            return result;
        }

        /// <summary>
        /// Both hatch region kinds read from the owning hatch shape's native feature, reinterpreted
        /// as a hatch pointer; any other kind gets null.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            Hatch2dFeature* result;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                result = null;
            }
            else
            {
                Feature2dBase* nativeFeature = ((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
                GC.KeepAlive(this);
                result = (Hatch2dFeature*)nativeFeature;
            }
            return result;
        }

        /// <summary>
        /// Only MasterDrawComponent shapes have a component definition; the master component
        /// supplies its native pointer.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            DrawComponent2dFeatureDefine* result;
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                result = null;
            }
            else
            {
                DrawComponent2dFeatureDefine* nativeDrawComponent = this.masterComponent.GetNativeDrawComponent();
                GC.KeepAlive(this);
                result = nativeDrawComponent;
            }
            return result;
        }

        /// <summary>
        /// Confirms the wrapper still matches live native data, and throws ObjectDisposedException
        /// with an empty object name if it does not.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            // Temporary shapes have no document, so this check is skipped for them.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* nativeFeature = this.GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new ObjectDisposedException("");
            }
            // The native feature's type must map to this object's runtime class; if the feature at
            // the same location now maps to a different class, the wrapper is treated as disposed.
            // This check is the basis for the casts in the derived getters.
            if (ShapeClass.GetShapeClassType(NativeApi.GetFeatureType(nativeFeature)) != base.GetType())
            {
                throw new ObjectDisposedException("");
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Exposes the kind recorded by the most recent Set* call.
        /// </summary>
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return this.shapeClassType;
        }

        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            // Forwards to the overload with the same fixed argument used by CopyNativeFeature.
            this.UpdateNativeFeature(feature, 3);
        }

        /// <summary>
        /// Decides whether layerId may be assigned to this feature; this method calls no
        /// EnsureObject, so the feature must already resolve.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType featureType = NativeApi.GetFeatureType(this.GetNativeFeature());
            if (featureType == FeatureType.WtvBlock)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool result = false;
            // DrawComponent and DrawGroup features may also use layer 0, which other features may
            // not.
            bool isGroupType = featureType == FeatureType.DrawComponent || featureType == FeatureType.DrawGroup;
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Document-backed shapes check the document's layer table: the layer must exist
                // and must not be deleted.
                LayerFeature* layerFeature = NativeApi.GetLayerFeature(NativeApi.GetLayerTable(this.GetNativeDrawDocument()), layerId);
                if (isGroupType)
                {
                    if (layerId == 0 || (layerFeature != null && NativeApi.IsLayerDeleted(layerFeature) == 0))
                    {
                        result = true;
                    }
                }
                else if (layerFeature != null && NativeApi.IsLayerDeleted(layerFeature) == 0)
                {
                    result = true;
                }
            }
            else if (isGroupType)
            {
                // A temporary shape cannot consult a layer table, so only the range is checked: 0
                // or above for group types, for example 0 is true and -2 is false.
                if (layerId == 0 || layerId >= 1)
                {
                    result = true;
                }
            }
            else if (layerId >= 1)
            {
                result = true;
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The managed disposal path does nothing beyond releasing native state.
        /// </summary>
        private void DisposeManaged()
        {
            this.ReleaseNative();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both paths call ReleaseNative; disposing only decides whether the call goes through
            // DisposeManaged.
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        public sealed override void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization means the finalizer does not call ReleaseNative a second
            // time after an explicit Dispose.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called, and releases native state through the non-managed
        /// path.
        /// </summary>
        ~ShapeBase6()
        {
            this.Dispose(false);
        }

        public unsafe ShapeBase6()
        {
            // A new wrapper starts with no temporary feature; a Set* method must run before it can
            // resolve any feature.
            this.temporaryFeature = null;
        }

        /// <summary>
        /// The owning document; Temporary shapes may still hold one, but Document returns null for
        /// them.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Chooses the branch in nearly every member, so it must be set before any property is
        /// read.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;

        /// <summary>
        /// Means different things by kind: a document record id, a region child index, a component
        /// position, or a hatch inner region index.
        /// </summary>
        protected long recordId;

        protected DrawGroupShapeClass groupShape;

        /// <summary>
        /// Set only for Region shapes; GetNativeRegionFeature resolves through it.
        /// </summary>
        protected RegionShapeClass regionShape;

        /// <summary>
        /// Shared by both hatch region kinds, which resolve their regions through it.
        /// </summary>
        protected HatchShapeClass hatchShape;

        /// <summary>
        /// Used only by MasterDrawComponent shapes to reach the component definition.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;

        /// <summary>
        /// Used only by LayoutRegion shapes to reach the layout's region.
        /// </summary>
        protected LayoutClass layout;

        /// <summary>
        /// Read only when shapeClassType is Temporary, as the one stored native pointer.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;

        /// <summary>
        /// Lazy cache filled by the Attributes getter.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;
    }

    /// <summary>
    /// Point marker shape; its getters read position, angle, size, marker type and color from the
    /// resolved native feature.
    /// </summary>
    internal class PointMarkerShapeClass : ShapeBase6
    {
        public override unsafe Point2d Point
        {
            get
            {
                this.EnsureObject();
                // The cast to PointMarker2dFeature* relies on EnsureObject having just matched the
                // native feature type to this class.
                PointMarker2dFeature* pointMarker2dFeature = (PointMarker2dFeature*)this.GetNativeFeature();
                NativePoint2d* ptr = NativeApi.GetMarkerPoint(pointMarker2dFeature);
                // X and Y are copied into a managed Point2d, so the result does not change if the
                // native point changes later.
                Point2d result = new Point2d(NativeApi.GetX(ptr), NativeApi.GetY(ptr));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double Angle
        {
            get
            {
                this.EnsureObject();
                PointMarker2dFeature* pointMarker2dFeature = (PointMarker2dFeature*)this.GetNativeFeature();
                double result = NativeApi.GetMarkerAngle(pointMarker2dFeature);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double Size
        {
            get
            {
                this.EnsureObject();
                PointMarker2dFeature* pointMarker2dFeature = (PointMarker2dFeature*)this.GetNativeFeature();
                double result = NativeApi.GetMarkerSize(pointMarker2dFeature);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe PointMarkerType MarkerType
        {
            get
            {
                this.EnsureObject();
                PointMarker2dFeature* pointMarker2dFeature = (PointMarker2dFeature*)this.GetNativeFeature();
                // The native integer is cast straight to PointMarkerType, with no range check.
                PointMarkerType result = (PointMarkerType)NativeApi.GetMarkerType(pointMarker2dFeature);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ColorItem Color
        {
            get
            {
                this.EnsureObject();
                // Temporary shapes have no document color table to look up, so they return null.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = this.GetNativeFeature();
                int colorNumber = NativeApi.GetColorNumber(nativeFeature);
                // The color number is turned into a ColorItem through the document's color table.
                ColorItem colorByNumber = this.doc.Colors.GetColorByNumber(colorNumber);
                GC.KeepAlive(this);
                return colorByNumber;
            }
        }

        public override unsafe int ColorNumber
        {
            get
            {
                this.EnsureObject();
                // Unlike Color, this works for Temporary shapes as well, because it reads the raw
                // number without any document lookup.
                int result = NativeApi.GetColorNumber(this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public PointMarkerShapeClass()
        {
        }
    }
}
