/*
 * Wraps a native 2D feature as a managed dimension shape and finds that feature again on every
 * access, using one of several ownership contexts: a document record, a region child, a master
 * component entry, a layout region, a hatch outer or inner boundary, or a temporary feature. A
 * Set*Shape call picks the context by storing the owner references, recordId and shapeClassType.
 * GetNativeFeature and its helpers then turn that state into a native pointer when it is needed,
 * instead of caching one. Most public members call EnsureObject first, which throws
 * ObjectDisposedException when the document or feature is gone or no longer matches this wrapper's
 * class. GC.KeepAlive calls after the native calls keep this wrapper reachable while pointers
 * obtained through it are in use.
 */
using System;
using ObleTia.WelnoRex.Geometry;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using MFCMIFC80;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.SyeEPStruct;
namespace VallaTra
{
    internal abstract partial class NativeShapeBase3 : ObleTia.WelnoRex.LinearDimensionShape, IShapeClassAdaptor, System.IDisposable
    {
        /// <summary>
        /// Owning document. Document returns it except in the Temporary context, and the record,
        /// drawing and layer lookups go through it.
        /// </summary>
        protected DocumentClass doc = null;
        protected IShapeClassAdaptor.ShapeClassType shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        /// <summary>
        /// Its meaning depends on the context: the record id for Document, a child index for Region
        /// and HatchInnerRegion, and a position for MasterDrawComponent. GetNativeFeature does not
        /// read it for LayoutRegion or HatchOuterRegion.
        /// </summary>
        protected long recordId = 0;
        protected DrawGroupShapeClass groupShape = null;
        protected RegionShapeClass regionShape = null;
        protected HatchShapeClass hatchShape = null;
        protected MasterDrawComponentClass masterComponent = null;
        protected LayoutClass layout = null;
        /// <summary>
        /// Returned as-is by GetNativeFeature in the Temporary context, which is also the only
        /// context where EnsureObject skips the document check.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature = null;
        /// <summary>
        /// Created lazily by Attributes on first use and reused afterwards.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes = null;
        public unsafe NativeShapeBase3()
        {
        }

		/// <summary>
		/// Same call that the non-disposing branch of Dispose(bool) makes, so both paths end in
		/// cggm.
		/// </summary>
		private void DisposeManaged()
		{
			cggm();
		}

        /// <summary>
        /// Only the Document context has a real record id; the other contexts hold an index or
        /// position in recordId, so they report -1 instead.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    IntPtr ret = new IntPtr(recordId);
                    GC.KeepAlive(this);
                    return ret;
                }
                IntPtr invalid = new IntPtr(-1);
                GC.KeepAlive(this);
                return invalid;
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                // The number is not stored on the wrapper; it comes from Module1.bxnr applied to
                // the feature resolved on each call.
                int ret = Module1.bxnr(GetNativeFeature());
                GC.KeepAlive(this);
                return ret;
            }
        }

        public override unsafe ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Only the Document, MasterDrawComponent and Temporary contexts expose attributes;
                // the other contexts get null.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                // A feature whose type is FeatureNULL also yields null, and in that case no
                // collection is created.
                if (Module1.bwya(GetNativeFeature()) == FeatureType.FeatureNULL)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                if (attributes == null)
                {
                    attributes = new ShapeAttributeCollectionClass(doc, this);
                }
                return attributes;
            }
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                // A temporary shape reports no document even if doc was set earlier.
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
                Drawing ret;
                // Document looks up the drawing that holds the record in the native document and
                // maps the id from Module1.bxoi to a managed Drawing. Region and both hatch
                // contexts ask their owning shape. Every other context falls through to null.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        DrawingFeatureBase* drawingFeature = Module1.bwyk(GetNativeDrawDocument(), recordId);
                        ret = doc.GetDrawingByID(Module1.bxoi(drawingFeature));
                        GC.KeepAlive(this);
                        return ret;
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        ret = ((Shape)regionShape).Drawing;
                        GC.KeepAlive(this);
                        return ret;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        ret = ((Shape)hatchShape).Drawing;
                        GC.KeepAlive(this);
                        return ret;
                }
                return null;
            }
        }

        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                // Temporary and the region-like contexts return null. Only the remaining contexts,
                // such as Document and MasterDrawComponent, look up a Layer.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* feat = GetNativeFeature();
                    if (Module1.bwya(feat) == FeatureType.FeatureNULL)
                    {
                        // Unlike LayerID, which reports -1 for a FeatureNULL feature, Layer throws
                        // in that case.
                        throw new NotSupportedException();
                    }
                    Layer ret = doc.LayerTable.GetLayerByID(Module1.bxko(feat));
                    GC.KeepAlive(this);
                    return ret;
                }
                return null;
            }
        }

        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                // Unlike Layer, this check lets Temporary through, so a temporary shape still
                // reports its layer id. Region-like contexts and FeatureNULL features give -1.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* feat = GetNativeFeature();
                    if (Module1.bwya(feat) == FeatureType.FeatureNULL)
                    {
                        GC.KeepAlive(this);
                        return -1;
                    }
                    int ret = Module1.bxko(feat);
                    GC.KeepAlive(this);
                    return ret;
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
                Feature2dBase* feat = GetNativeFeature();
                // When Module1.bxnv gives 0 for the feature, null is returned without asking the
                // document for a group.
                if (Module1.bxnv(feat) == 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                Draw2dDocument* drawDocument = GetNativeDrawDocument();
                DrawGroup2dFeature* groupFeature = Module1.bxpv(feat, drawDocument);
                if (groupFeature == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                // The group's record id is turned back into a managed shape through the document.
                // The explicit cast throws InvalidCastException if that shape is not a
                // DrawGroupShape.
                DrawGroupShape ret = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)groupFeature));
                GC.KeepAlive(this);
                return ret;
            }
        }

        public override bool IsComposite 
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Move passes different base and target points with unit scale and zero angle. Rotate and
        /// Scale pass the same point twice and vary only the angle or the scale.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }
        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }
        /// <summary>
        /// Copy creates a new record in the native document, so it is limited to Document shapes.
        /// Module1.bxpg returns the new record id, or -1 on failure, and the new id is wrapped
        /// through FindShapeByRecordId.
        /// </summary>
        public override Shape Copy()
        {
            unsafe
            {
                EnsureObject();

                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
                {
                    throw new NotSupportedException();
                }

                if (Module1.bwya(GetNativeFeature()) == FeatureType.FeatureNULL)
                {
                    throw new NotSupportedException();
                }
                long feat_id = Module1.bxpg(GetNativeDrawDocument(), recordId, 0, 1);
                if (feat_id == -1)
                {
                    throw new InvalidOperationException();
                }
                Shape ret = doc.FindShapeByRecordId(feat_id);
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// Like Copy, Delete works only on Document shapes with a non-null feature. A 0 result from
        /// Module1.bxph becomes InvalidOperationException.
        /// </summary>
        public override void Delete()
        {
            unsafe
            {
				EnsureObject();

				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					throw new NotSupportedException();
				}

				if (Module1.bwya(GetNativeFeature()) == FeatureType.FeatureNULL) 
				{
                    throw new NotSupportedException();
                }

				if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
				{
					throw new InvalidOperationException();
				}
                GC.KeepAlive(this);
			}
        }
        /// <summary>
        /// Unlike Copy, Clone works in any context, because it builds a new managed shape from the
        /// resolved feature through ShapeClass.CreateShape. Only AttributeDefine, DrawGroup and
        /// FeatureNULL are refused.
        /// </summary>
        public override Shape Clone()
        {
            unsafe
            {
				EnsureObject();
                Feature2dBase* feat = GetNativeFeature();
                
                FeatureType type = Module1.bwya(feat);
                
                switch(type)
                {
                    case FeatureType.AttributeDefine:
                    case FeatureType.DrawGroup:
                    case FeatureType.FeatureNULL:
                        throw new NotSupportedException();
                }

                Shape ret = ShapeClass.CreateShape(feat);
                GC.KeepAlive(this);
                return ret;
            }
        }
        /// <summary>
        /// Each Set method overwrites only the fields of its own context. The other owner
        /// references keep their earlier values, and SetLayoutRegionShape and
        /// SetHatchOuterRegionShape leave recordId unchanged.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// index is stored in recordId and narrowed to int when GetNativeFeature reads the region's
        /// child.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Returns null whenever the owner in the current context cannot be resolved, which
        /// EnsureObject then reports as ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            Feature2dBase* ret;
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    // In this case, doc is the native document pointer, which hides the managed
                    // doc field.
                    Draw2dDocument* doc = GetNativeDrawDocument();
                    if (doc == null)
                    {
                        return null;
                    }
                    ret = Module1.bxal(doc, recordId);
                    GC.KeepAlive(this);
                    return ret;
                case IShapeClassAdaptor.ShapeClassType.Region:
                    Region2dFeature* regionFeature = GetNativeRegionFeature();

                    if (regionFeature == null)
                    {
                        return null;
                    }
                    ret = Module1.bwyg(regionFeature, (int)recordId);

                    GC.KeepAlive(this);
                    return ret;
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    DrawComponent2dFeatureDefine* drawComponent = GetNativeDrawComponentDefine();

                    if (drawComponent == null)
                    {
                        return null;
                    }
                    ret = Module1.bxoj((DrawingFeatureBase*)drawComponent, recordId);

                    GC.KeepAlive(this);
                    return ret;
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    // In a layout region, the layout's region feature is itself the shape's
                    // feature, so no index is applied.
                    return (Feature2dBase*)GetNativeRegionFeature();
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    Hatch2dFeature* tmpHatch = GetNativeHatchFeature();

                    if (tmpHatch == null)
                    {
                        return null;
                    }
                    return (Feature2dBase*)Module1.bwyn(tmpHatch);
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    Hatch2dFeature* dxfHatchFeature = GetNativeHatchFeature();

                    if (dxfHatchFeature == null)
                    {
                        return null;
                    }
                    // Bounds check on the inner index: with Module1.bwyp giving 3, recordId 2
                    // reads child 2, while 3 or -1 gives null.
                    if (recordId >= 0)
                    {
                        long index = Module1.bwyp(dxfHatchFeature);
                        if (recordId < index)
                        {
                            return (Feature2dBase*)Module1.bwyq(dxfHatchFeature, (int)recordId);
                        }
                    }
                    GC.KeepAlive(this);
                    return null;
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return temporaryFeature;
            }
            return null;
        }

        /// <summary>
        /// Delegates with the value 3, the same value UpdateNativeFeature passes to its overload.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature((ushort)3);
        }

        /// <summary>
        /// Region asks the owning RegionShapeClass for its feature and reinterprets it as a region.
        /// LayoutRegion extracts the region from the layout's native layout through Module1.bxoh.
        /// Every other context gets null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            PartDrawingLayout* drawingLayout;

            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return null;
            }

            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Feature2dBase* regionFeatureBase = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                return (Region2dFeature*)regionFeatureBase;
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                // A layout without a native layout gives null here, and that null reaches
                // GetNativeFeature for LayoutRegion shapes.
                drawingLayout = layout.GetNativeLayout();

                if (drawingLayout == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                Region2dFeature* rtn = Module1.bxoh(drawingLayout);

                GC.KeepAlive(this);

                return rtn;
            }

            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Both hatch contexts reinterpret the owning hatch shape's feature; the outer or inner
        /// boundary is selected later, in GetNativeFeature.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return null;
            }
            Feature2dBase* tmpObj = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();

            GC.KeepAlive(this);
            return (Hatch2dFeature*)tmpObj;
        }

        /// <summary>
        /// Null outside the MasterDrawComponent context; otherwise the master component supplies
        /// the definition that GetNativeFeature indexes with recordId.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            DrawComponent2dFeatureDefine* ret = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Runs three checks in order: the native document exists (skipped for Temporary), the
        /// feature resolves, and the feature's type maps to exactly this wrapper's runtime class.
        /// Any failed check throws ObjectDisposedException.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (GetNativeDrawDocument() == null)
                {
                    throw new ObjectDisposedException("");
                }
            }

            if (GetNativeFeature() == null)
            {
                throw new ObjectDisposedException("");
            }

            // GetNativeFeature is resolved again here rather than reused, so the type check sees
            // the current feature.
            if (ShapeClass.GetShapeClassType(Module1.bwya(GetNativeFeature())) != this.GetType())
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
            UpdateNativeFeature(feature, (ushort)3);
        }

        /// <summary>
        /// Outside Temporary, the layer must exist in the native layer table and Module1.bxok must
        /// give 0 for it. Text and AttributeDefine features also accept layer 0 even when that
        /// table has no such layer.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            bool ret = false;
            FeatureType type = Module1.bwya(GetNativeFeature());
            if (type == FeatureType.FeatureNULL)
            {
                GC.KeepAlive(this);
                return false;
            }
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // The layer feature is looked up once and reused by both branches below.
                LayerFeature* layerFeature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
                if ((type == FeatureType.Text || type == FeatureType.AttributeDefine) && (layerId == 0 || (layerFeature != null && Module1.bxok(layerFeature) == 0)))
                {
                    ret = true;
                }
                else if (layerFeature != null && Module1.bxok(layerFeature) == 0)
                {
                    ret = true;
                }
            }
            else
            {
                // Temporary shapes have no layer table to consult, so only the range is checked.
                // For example, layerId 0 passes for a Text feature but fails for any other type.
                if (type == FeatureType.AttributeDefine || type == FeatureType.Text)
                {
                    // The two tests together amount to layerId >= 0.
                    if (layerId == 0 || layerId >= 1)
                    {
                        ret = true;
                    }
                }
                else if (layerId >= 1)
                {
                    ret = true;
                }
            }
            GC.KeepAlive(this);
            return ret;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                cggm();
            }
        }

        /// <summary>
        /// GC.SuppressFinalize runs after cleanup, so the runtime does not finalize the object
        /// again once cggm has run.
        /// </summary>
        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}
