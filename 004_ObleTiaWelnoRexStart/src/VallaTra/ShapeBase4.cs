/*
 * Wraps a native 2d feature in a managed shape, and it finds the backing object again on every
 * call, using the mode held in shapeClassType. The Set* initializers choose the mode and store
 * what it needs: a document and record id, a parent region or hatch shape with an index, a master
 * draw component with a position, or a layout. GetNativeFeature follows that chain to the live
 * pointer and asks parent shapes for their own features where needed. An initializer must run
 * before most members are used, because EnsureObject checks the pointer resolved from those
 * fields. Copy and Delete work only on document shapes that are not command-line features.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // Managed shape base for 2d document feature handles.
    internal abstract partial class ShapeBase4 : EllipseShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Owning document. Document returns it unless the shape is temporary, and it supplies the
        /// layer table, the drawing lookup and the shape lookup used below.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Selects which of the reference fields below are meaningful and how GetNativeFeature
        /// resolves the native pointer.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Holds a draw-document record id in Document mode, an index in Region and
        /// HatchInnerRegion modes, and a position in MasterDrawComponent mode. The other modes
        /// ignore it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// GetNativeFeature reads this only in Temporary mode. The constructor starts it as null,
        /// and while it stays null EnsureObject throws for a temporary shape.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Attributes creates this on first use and then reuses it for the life of the wrapper.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe ShapeBase4()
        {
            temporaryFeature = null;
        }

        private void ReleaseShape()
        {
            cghw();
        }

        #region "Public Expressions"
            public override IntPtr RecordID
            {
                get
                {
                    EnsureObject();
                    // Only document shapes have persistent record ids.
                    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
                    {
                        // Non-document modes report -1 because their recordId holds an index or a
                        // position, not a record id.
                        IntPtr result = new IntPtr(-1);
                        GC.KeepAlive(this);
                        return result;
                    }

                    // For example, a stored recordId of 42 becomes an IntPtr with the value 42.
                    IntPtr recordIDHandle = new IntPtr(recordId);
                    IntPtr result2 = recordIDHandle;
                    GC.KeepAlive(this);
                    return result2;

                }
            }

            public override int Number
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // Module1.bxnr reads the value from the feature again on each call.
                        int result = Module1.bxnr(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override ShapeAttributeCollection Attributes
            {
                get
                {
                    unsafe
                    {
                        // Validation runs before the mode check, so a shape in an excluded mode
                        // still throws if its feature cannot be resolved.
                        EnsureObject();
                        // Attribute collections are available for document, master draw component and temporary shapes.
                        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document
                            && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent
                            && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                        {
                            return null;
                        }

                        // A command-line feature gets no collection even in an allowed mode. This
                        // test runs before any collection is created, so such a shape never caches
                        // one.
                        if (Module1.bwya(GetNativeFeature()) == FeatureType.CommandLine)
                        {
                            GC.KeepAlive(this);
                            return null;
                        }

                        // The first successful call creates the collection, and later calls return
                        // that same instance.
                        if (attributes == null)
                        {
                            attributes = new ShapeAttributeCollectionClass(doc, this);
                        }

                        return attributes;
                    }
                }
            }

            public override Document Document
            {
                get
                {
                    EnsureObject();
                    // Temporary shapes do not belong to a document.
                    return shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary ? doc : null;
                }
                
            }

            public override Drawing Drawing
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        switch (shapeClassType)
                        {
                            case IShapeClassAdaptor.ShapeClassType.Document:
                                {
                                    // Document shapes resolve their Drawing through their record id.
                                    DrawingFeatureBase* drawingFeature = Module1.bwyk(GetNativeDrawDocument(), recordId);
                                    // Module1.bwyk finds the drawing feature for the record, and
                                    // Module1.bxoi gives the id passed to GetDrawingByID.
                                    Drawing result = doc.GetDrawingByID(Module1.bxoi(drawingFeature));
                                    GC.KeepAlive(this);
                                    return result;
                                }
                            case IShapeClassAdaptor.ShapeClassType.Region:
                                {
                                    // Region shapes return the Drawing of the shape whose contour
                                    // they refer to, and that shape may delegate further.
                                    Drawing result2 = regionShape.Drawing;
                                    GC.KeepAlive(this);
                                    return result2;
                                }
                            case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                            case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                                {
                                    Drawing result4 = hatchShape.Drawing;
                                    GC.KeepAlive(this);
                                    return result4;
                                }
                            // Temporary, MasterDrawComponent and LayoutRegion shapes end up here
                            // and have no Drawing.
                            default:
                                return null;
                        }
                    }
                }
            }

            public override Layer Layer
            {
                get
                {
                    unsafe
                    {
                        EnsureObject();
                        // Temporary, region and hatch-region shapes have no layer.
                        switch (shapeClassType)
                        {
                            case IShapeClassAdaptor.ShapeClassType.Temporary:
                            case IShapeClassAdaptor.ShapeClassType.Region:
                            case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                            case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                            case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                                    return null;
                        }

                        // Only Document and MasterDrawComponent modes reach this test. A
                        // command-line feature throws here, whereas LayerID returns -1 for it.
                        if (Module1.bwya(GetNativeFeature()) == FeatureType.CommandLine)
                        {
                            throw new NotSupportedException();
                        }
                        // Module1.bxko supplies the same id that LayerID returns, and here it is
                        // mapped through the document's layer table.
                        Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(GetNativeFeature()));
                        GC.KeepAlive(this);
                        return layerByID;

                    }
                }
            }

            public override int LayerID
            {
                get
                {

                    unsafe
                    {
                        EnsureObject();
                        // Region and hatch-region shapes report -1 as their layer id.
                        switch(shapeClassType)
                        {
                            // Temporary shapes are not in this list, so unlike Layer they fall
                            // through and report the feature's own layer id.
                            case IShapeClassAdaptor.ShapeClassType.Region:
                            case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                            case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                            case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                                return -1;
                        }

                        if (Module1.bwya(GetNativeFeature()) == FeatureType.CommandLine)
                        {
                            GC.KeepAlive(this);
                            return -1;
                        }
                        int result = Module1.bxko(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;

                    }
                }
            }

            public override bool IsTemporary
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    EnsureObject();
                    return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
                }
            }

            public override DrawGroupShape DrawGroup
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        Feature2dBase* feature = GetNativeFeature();
                        // A zero from Module1.bxnv returns null without touching the draw
                        // document.
                        if (Module1.bxnv(feature) == 0)
                        {
                            GC.KeepAlive(this);
                            return null;
                        }

                        // Draw-group membership is resolved through the native 2d draw document.
                        Draw2dDocument* drawDocument = GetNativeDrawDocument();
                        // A null group from Module1.bxpv also yields null.
                        DrawGroup2dFeature* drawGroup = Module1.bxpv(feature, drawDocument);
                        if (drawGroup == null)
                        {
                            GC.KeepAlive(this);
                            return null;
                        }

                        // The group feature's record id is looked up in the document. The cast
                        // throws InvalidCastException if the shape found is not a DrawGroupShape.
                        DrawGroupShape result = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)drawGroup));
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override bool IsComposite { [return: MarshalAs(UnmanagedType.U1)] get; }
            
        #endregion

        #region "Public Functions"
        // Moves the shape from one point to another.
        public override void Move(Point2d point1, Point2d point2)
        {
            // Move, Rotate and Scale all go through Transform, passing 1.0 for unused scales and
            // 0.0 for an unused angle. Only Move passes two different points, while the others
            // pass the same point twice.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        // Rotates the shape around the supplied base point.
        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }

        // Applies a non-uniform scale around the supplied base point.
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        // Creates a new shape at the same location through the native 2d draw document.
        public override unsafe Shape Copy()
        {
            EnsureObject();

            // Only document-backed shapes can be copied through the host document.
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Feature2dBase* feature = GetNativeFeature();
                        if (Module1.bwya(feature) != FeatureType.CommandLine)
                        {
                            // Module1.bxpg returns the new record id, or -1, which becomes
                            // InvalidOperationException. The managed shape for that id is then
                            // looked up in the document.
                            long newRecordId = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
                            if (newRecordId == -1)
                            {
                                throw new InvalidOperationException();
                            }

                            Shape result = doc.FindShapeByRecordId(newRecordId);
                            GC.KeepAlive(this);
                            return result;
                        }

                        throw new NotSupportedException();
                    }
                default:
                    throw new NotSupportedException();
            }
        }

        // Deletes the shape only when it is a document shape.
        public override unsafe void Delete()
        {
            EnsureObject();
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Feature2dBase* feature = GetNativeFeature();
                        if (Module1.bwya(feature) != FeatureType.CommandLine)
                        {
                            // A zero result from Module1.bxph is treated as failure and raises
                            // InvalidOperationException. On success this wrapper keeps its old
                            // recordId and mode.
                            if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
                            {
                                throw new InvalidOperationException();
                            }
                            GC.KeepAlive(this);
                            break;
                        }

                        throw new NotSupportedException();
                    }
                default:
                    throw new NotSupportedException();
            }
        }

        // Creates a managed copy of the backing native feature without changing the source shape.
        public override Shape Clone()
        {
            EnsureObject();
            unsafe
            {
                Feature2dBase* feature = GetNativeFeature();
                // Insert-symbol, OLE and command-line features are refused before any managed
                // shape is created.
                switch (Module1.bwya(feature))
                {
                    case FeatureType.InsertSymbol:
                    case FeatureType.OleObject:
                    case FeatureType.CommandLine:
                        throw new NotSupportedException();
                }

                // ShapeClass.CreateShape builds the new shape from the live feature pointer, and
                // this wrapper's mode and fields are left unchanged.
                Shape result = ShapeClass.CreateShape(feature);
                GC.KeepAlive(this);
                return result;
            }
        }

        // Initializes a document-backed shape at the supplied Draw2dDocument record id.
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            // Each Set* initializer overwrites shapeClassType and its own fields but leaves the
            // others as they were. References left from an earlier mode therefore stay in place,
            // but the new mode ignores them.
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        // Initializes a shape that refers to a contour region in another shape.
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            // The index selects this shape's feature within the parent region shape's feature, as
            // GetNativeFeature reads it.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        // Initializes a shape that refers to a draw component inside a master draw component.
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            // GetNativeFeature later passes pos to Module1.bxoj together with the master's draw
            // component definition.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        // Initializes a shape that refers to the contour region stored by a layout.
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            // recordId is not set here, because LayoutRegion resolution reads only layout.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        // Initializes a shape that refers to the outer contour region of a hatch feature.
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            // recordId is left unchanged, since this mode reaches its feature through the hatch
            // alone.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        // Initializes a shape that refers to an inner contour region of a hatch feature.
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            // The index is later checked against the hatch's inner-region count before it is used.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        // Returns the live native feature for this managed shape without changing ownership.
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            // Nothing is cached: each call walks from the stored references to the native pointer
            // again, and a missing link along the way yields null.
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* drawDocument = GetNativeDrawDocument();
                        if (drawDocument == null)
                        {
                            return null;

                        }

                        // Module1.bxal maps the record id to the feature in the draw document.
                        Feature2dBase* result = Module1.bxal(drawDocument, recordId);
                        GC.KeepAlive(this);
                        return result;
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* region = GetNativeRegionFeature();
                        if (region == null)
                        {
                            return null;
                        }

                        // The stored index is narrowed to int and passed to Module1.bwyg with the
                        // parent region's pointer.
                        Feature2dBase* nativeFeature2 = Module1.bwyg(region, (int)recordId);
                        GC.KeepAlive(this);
                        return nativeFeature2;
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* defineFeature = GetNativeDrawComponentDefine();
                        if (defineFeature == null)
                        {
                            return null;

                        }

                        // The definition is cast to DrawingFeatureBase for Module1.bxoj, which
                        // also takes the stored position.
                        Feature2dBase* result3 = Module1.bxoj((DrawingFeatureBase*)defineFeature, recordId);
                        GC.KeepAlive(this);
                        return result3;
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        // The layout's region itself serves as the feature, so no index is
                        // involved.
                        return (Feature2dBase*)GetNativeRegionFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* hatch = GetNativeHatchFeature();
                        if (hatch == null)
                        {
                            return null;
                        }

                        // The hatch pointer goes to Module1.bwyn, and its result is treated as
                        // this shape's feature.
                        return (Feature2dBase*)Module1.bwyn(hatch);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* hatch2 = GetNativeHatchFeature();
                        if (hatch2 != null)
                        {
                            long index = recordId;
                            // The index must be at least 0 and below the count from Module1.bwyp.
                            // For example, with a count of 3, index 2 is fetched through
                            // Module1.bwyq, while 3 or -1 give null.
                            if (index >= 0)
                            {
                                unsafe
                                {
                                    long innerRegionCount = Module1.bwyp(hatch2);
                                    if (index < innerRegionCount)
                                    {
                                        return (Feature2dBase*)(void*)Module1.bwyq(hatch2, (int)index);
                                    }
                                }
                            }

                            GC.KeepAlive(this);
                            return null;
                        }

                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        // The stored pointer is returned as it is, with no document involved.
                        return temporaryFeature;
                    }
                default:
                    return null;
            }
        }

        // Copies the backing native feature.
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the two-argument overload with 3 as the second argument, and
            // UpdateNativeFeature does the same.
            return CopyNativeFeature((ushort)3);
        }

        // Returns the native contour region backing a region shape.
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    break;
                default:
                    return null;
            }

            // Region mode asks the parent region shape for its feature through the adaptor
            // interface and treats the result as a contour region.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Feature2dBase* result = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                return (Region2dFeature*)result;
            }

            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                // LayoutRegion mode reads the region from the layout's native object through
                // Module1.bxoh. It returns null when the layout gives no native object.
                PartDrawingLayout* layout = this.layout.GetNativeLayout();
                if (layout == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                Region2dFeature* result2 = Module1.bxoh(layout);
                GC.KeepAlive(this);
                return result2;

            }
            GC.KeepAlive(this);
            return null;
        }

        // Returns the native hatch feature backing a hatch shape.
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        // Both hatch modes take the parent hatch shape's feature, so that shape's
                        // own resolution runs first.
                        Feature2dBase* hatchFeature = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                        GC.KeepAlive(this);
                        return (Hatch2dFeature*)hatchFeature;
                    }
                default:
                    return null;
            }
        }

        // Returns the native draw component definition backing a master-draw component shape.
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }

            // Returns whatever the master component supplies, including null.
            DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return nativeDrawComponent;

        }

        // Validates that this managed shape still has a matching 2d document feature.
        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes skip the draw-document check because they carry their own pointer.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }

            Feature2dBase* feature = GetNativeFeature();
            // The class comparison is exact: ShapeClass.GetShapeClassType must give this object's
            // runtime type. A record that now holds a different kind of feature therefore makes
            // the wrapper count as disposed.
            if (feature == null || ShapeClass.GetShapeClassType(Module1.bwya(feature)) != GetType())
            {
                throw new ObjectDisposedException("");
            }

            GC.KeepAlive(this);
        }

        // Exposes the internal shape ownership mode to adapter callers.
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        // Applies the supplied native feature to this shape.
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, (ushort)3);
        }

        // Confirms the requested layer exists on the 2d draw/layer document.
        // Command-line shapes are not attached to a layer and are always invalid here.
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType featureType = Module1.bwya(GetNativeFeature());
            if (featureType == FeatureType.CommandLine)
            {
                GC.KeepAlive(this);
                return false;
            }

            bool result = false;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Document-backed shapes look the id up through Module1.bxjw and Module1.bxol. A
                // layer counts only if it exists and Module1.bxok returns 0 for it.
                LayerFeature* feature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
                switch (featureType)
                {
                    case FeatureType.TrueTypeFont:
                    case FeatureType.InsertSymbol:
                        // TrueTypeFont and InsertSymbol features also accept layer 0 even when no
                        // layer feature is found for it.
                        if (layerId == 0 || (feature != null && Module1.bxok(feature) == 0))
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (feature != null && Module1.bxok(feature) == 0)
                        {
                            result = true;
                        }
                        break;
                }
            }
            else
            {
                // Temporary shapes are checked without any lookup, so validity depends on the
                // number alone.
                switch (featureType)
                {
                    case FeatureType.TrueTypeFont:
                    case FeatureType.InsertSymbol:
                        // Any id of 1 or more is accepted, and 0 as well for TrueTypeFont and
                        // InsertSymbol. For example, a temporary line with id 0, or any temporary
                        // shape with -1, gives false.
                        if (layerId == 0 || layerId >= 1)
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (layerId >= 1)
                        {
                            result = true;
                        }
                        break;
                }
            }

            GC.KeepAlive(this);
            return result;
        }

        // Releases the managed shape shell.
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in cghw, and the explicit path goes through ReleaseShape.
            if (disposing)
            {
                ReleaseShape();
            }
            else
            {
                cghw();
            }
        }

        // Releases the shape and suppresses finalization.
        public sealed override void Dispose()
        {
            // After release, SuppressFinalize tells the runtime not to run this object's
            // finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
