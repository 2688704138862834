/*
 * Wraps one native 2D feature as a managed DimensionShape without keeping a pointer to it. One of
 * the Set…Shape methods records which owner the feature lives in (document record, region child,
 * master component entry, layout region, or hatch outer or inner loop), together with the owner
 * object and an id or index. GetNativeFeature then resolves the pointer again from those fields on
 * every call. Public members call EnsureObject first, which throws ObjectDisposedException once
 * the document, the feature or its expected managed type no longer match, and then read the
 * feature through Module1 calls. Temporary mode reads the stored temporaryFeature pointer instead,
 * and Copy and Delete work only for document-level shapes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using VallaTra;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class NativeShapeBase2 : DimensionShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Owning document, set by every Set…Shape method. Used to map native ids back to managed
        /// Drawing, Layer and Shape objects.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Chooses how GetNativeFeature finds the native feature and which properties return
        /// values. It keeps its default value until a Set…Shape method runs.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;

        /// <summary>
        /// Its meaning depends on shapeClassType. It holds the document record id for Document, the
        /// child index for Region and HatchInnerRegion, and the position inside the master
        /// component for MasterDrawComponent. LayoutRegion and HatchOuterRegion do not read it.
        /// </summary>
        protected long recordId;

        protected DrawGroupShapeClass groupShape;

        /// <summary>
        /// Parent region whose native feature holds this shape as a child; read only in Region
        /// mode.
        /// </summary>
        protected RegionShapeClass regionShape;

        /// <summary>
        /// Hatch that owns this outer or inner loop; read only in the two hatch modes.
        /// </summary>
        protected HatchShapeClass hatchShape;

        /// <summary>
        /// Master component whose definition holds this shape; read only in MasterDrawComponent
        /// mode.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;

        /// <summary>
        /// Layout whose native region feature this shape stands for in LayoutRegion mode.
        /// </summary>
        protected LayoutClass layout;

        /// <summary>
        /// The only native pointer the class stores, returned as is by GetNativeFeature in
        /// Temporary mode. It starts null, so a temporary shape fails EnsureObject until the
        /// pointer is assigned.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;

        /// <summary>
        /// Created on the first Attributes call and reused by every later call.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe NativeShapeBase2()
        {
            temporaryFeature = null;
        }

        /// <summary>
        /// Called only from Dispose(true); the other Dispose path calls cggk directly, so both run
        /// the same routine.
        /// </summary>
        private void Destroy()
        {
            cggk();
        }

        public override IntPtr RecordID
        {
            get
            {
                // Runs before anything is read, so a stale wrapper throws instead of reporting an
                // id.
                EnsureObject();
                IntPtr result;
                // Only document-level shapes report their record id; every other mode yields
                // IntPtr -1. For example, recordId 42 in Document mode gives IntPtr 42.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    IntPtr intPtr = new IntPtr(recordId);
                    IntPtr intPtr2 = intPtr;
                    // Keeps this wrapper reachable until the value is produced. The same call
                    // follows native work throughout the class.
                    GC.KeepAlive(this);
                    result = intPtr2;
                }
                else
                {
                    IntPtr intPtr = new IntPtr(-1);
                    IntPtr intPtr3 = intPtr;
                    GC.KeepAlive(this);
                    result = intPtr3;
                }
                return result;
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                // Module1.bxnr reads the number directly from the resolved native feature.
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
                ShapeAttributeCollection result;
                // Attributes are offered only for Document, MasterDrawComponent and Temporary
                // shapes, and never for an attribute definition feature. Those other cases return
                // null rather than throwing.
                if ((shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) || Module1.bwya(GetNativeFeature()) == FeatureType.ccEntityFeature_AttributeDefine)
                {
                    GC.KeepAlive(this);
                    result = null;
                }
                else
                {
                    if (attributes == null)
                    {
                        // The collection is given this shape as its owner, so it is built once and
                        // cached.
                        attributes = new ShapeAttributeCollectionClass(doc, this);
                    }
                    result = attributes;
                }
                return result;
            }
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                Document result;
                // Temporary shapes report no document even when doc holds a value.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    result = doc;
                }
                return result;
            }
        }

        public override unsafe Drawing Drawing
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                Drawing result;
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    // The record is looked up through Module1.bwyk, and the id that Module1.bxoi
                    // reads from it is passed to doc.GetDrawingByID.
                    DrawingFeatureBase* item = Module1.bwyk(GetNativeDrawDocument(), recordId);
                    Drawing drawingByID = doc.GetDrawingByID(Module1.bxoi(item));
                    GC.KeepAlive(this);
                    result = drawingByID;
                }
                else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    // Child shapes take their drawing from the owning region or hatch wrapper,
                    // which resolves it in its own mode.
                    Drawing drawing = regionShape.Drawing;
                    GC.KeepAlive(this);
                    result = drawing;
                }
                else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Drawing drawing2 = hatchShape.Drawing;
                    GC.KeepAlive(this);
                    result = drawing2;
                }
                else if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    result = null;
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }

        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                Layer result;
                // Only Document, MasterDrawComponent and any mode not listed here go on to a layer
                // lookup. Temporary and region-style shapes return null.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* ptrForRead = GetNativeFeature();
                    if (Module1.bwya(ptrForRead) == FeatureType.ccEntityFeature_AttributeDefine)
                    {
                        // For an attribute definition this property throws, while LayerID returns
                        // -1 for the same case.
                        throw new NotSupportedException();
                    }
                    Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(ptrForRead));
                    GC.KeepAlive(this);
                    result = layerByID;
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
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                int result;
                // Temporary shapes are not excluded here, so they report the feature's layer id
                // even though Layer returns null for them.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* ptrForRead = GetNativeFeature();
                    if (Module1.bwya(ptrForRead) == FeatureType.ccEntityFeature_AttributeDefine)
                    {
                        GC.KeepAlive(this);
                        // -1 stands for no layer, both for attribute definitions and for the
                        // region-style modes.
                        result = -1;
                    }
                    else
                    {
                        int num = Module1.bxko(ptrForRead);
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
            [return: MarshalAs(UnmanagedType.U1)]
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
                Feature2dBase* ptrForRead = GetNativeFeature();
                // A zero from Module1.bxnv ends the lookup with null. Otherwise the containing
                // group feature is found through Module1.bxpv and mapped to its managed wrapper by
                // record id.
                if (Module1.bxnv(ptrForRead) == 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                DrawGroup2dFeature* ptrForRead2 = Module1.bxpv(ptrForRead, nativeDrawDocument);
                if (ptrForRead2 == null)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                // Explicit cast: a null lookup passes through as null, while a shape of another
                // type would throw InvalidCastException.
                DrawGroupShape drawGroupShape = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptrForRead2));
                GC.KeepAlive(this);
                return drawGroupShape;
            }
        }

        public abstract override bool IsComposite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Move, Rotate and Scale all call Transform with (base point, scaleX, scaleY, angle,
        /// target point). Move keeps scale 1 and angle 0 and takes point1 to point2, while Rotate
        /// and Scale use the same point as both base and target.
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
        /// Duplicates the record inside the native document through Module1.bxpg and returns the
        /// managed wrapper found for the new record id.
        /// </summary>
        public override unsafe Shape Copy()
        {
            EnsureObject();
            // Only document records can be copied; child, layout and temporary shapes throw.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya(GetNativeFeature()) == FeatureType.ccEntityFeature_AttributeDefine)
            {
                throw new NotSupportedException();
            }
            long num = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
            // A result of -1 from Module1.bxpg means no copy was made.
            if (num == -1)
            {
                throw new InvalidOperationException();
            }
            Shape shape = doc.FindShapeByRecordId(num);
            GC.KeepAlive(this);
            return shape;
        }

        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya(GetNativeFeature()) == FeatureType.ccEntityFeature_AttributeDefine)
            {
                throw new NotSupportedException();
            }
            // A zero from Module1.bxph is reported as InvalidOperationException. The mode and
            // feature-type checks above run first, so nothing is passed to the native call for
            // unsupported shapes.
            if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
            {
                throw new InvalidOperationException();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds a new shape from the native feature through ShapeClass.CreateShape rather than
        /// calling a document-editing routine, so it works in every mode that resolves a feature.
        /// </summary>
        public override unsafe Shape Clone()
        {
            EnsureObject();
            Feature2dBase* ptrForRead = GetNativeFeature();
            FeatureType featureType = Module1.bwya(ptrForRead);
            // Draw components, regions and attribute definitions cannot be cloned this way and
            // throw NotSupportedException.
            if (featureType == FeatureType.ccEntityFeature_DrawComponent || featureType == FeatureType.ccEntityFeature_Region || featureType == FeatureType.ccEntityFeature_AttributeDefine)
            {
                throw new NotSupportedException();
            }
            Shape result = ShapeClass.CreateShape(ptrForRead);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Each Set…Shape method rebinds the wrapper. Fields used by an earlier mode are not
        /// cleared, only overwritten where the new mode uses them.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// index is stored in recordId and later narrowed to int for the child lookup in
        /// GetNativeFeature.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        /// <summary>
        /// pos is kept in recordId and passed unchanged to Module1.bxoj when the feature is
        /// resolved.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        /// <summary>
        /// No index is needed here, because the layout's region feature is itself this shape.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// No index is stored, so recordId keeps whatever value it held before.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// index is checked against the hatch's loop count only when the feature is resolved, not
        /// here.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        /// <summary>
        /// Walks from the owner to the feature on every call, so the result follows changes in the
        /// native model. A missing owner yields null, which EnsureObject turns into
        /// ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            Feature2dBase* result;
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    result = null;
                }
                else
                {
                    // Module1.bxal looks the feature up in the draw document by recordId.
                    Feature2dBase* featureByIndex = Module1.bxal(nativeDrawDocument, recordId);
                    GC.KeepAlive(this);
                    result = featureByIndex;
                }
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                if (nativeRegionFeature == null)
                {
                    result = null;
                }
                else
                {
                    // The stored index is narrowed to int before the parent region's child lookup.
                    Feature2dBase* ptrForRead = Module1.bwyg(nativeRegionFeature, (int)recordId);
                    GC.KeepAlive(this);
                    result = ptrForRead;
                }
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                if (nativeDrawComponentDefine == null)
                {
                    result = null;
                }
                else
                {
                    Feature2dBase* ptrForRead2 = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
                    GC.KeepAlive(this);
                    result = ptrForRead2;
                }
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                Region2dFeature* nativeRegionFeature2 = GetNativeRegionFeature();
                // LayoutRegion returns the region feature itself, cast to the base type, without a
                // null check of its own.
                result = (Feature2dBase*)nativeRegionFeature2;
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
            {
                Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
                if (nativeHatchFeature == null)
                {
                    result = null;
                }
                else
                {
                    // The outer loop comes straight from the hatch through Module1.bwyn, with no
                    // index involved.
                    Feature2dBase* hatchOuterRegionFeature = (Feature2dBase*)Module1.bwyn(nativeHatchFeature);
                    result = hatchOuterRegionFeature;
                }
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
                if (nativeHatchFeature2 == null)
                {
                    result = null;
                }
                else if (recordId >= 0L)
                {
                    long num = Module1.bwyp(nativeHatchFeature2);
                    long num2 = recordId;
                    if (num2 < num)
                    {
                        result = (Feature2dBase*)Module1.bwyq(nativeHatchFeature2, (int)num2);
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
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Temporary shapes skip every owner lookup and return the stored pointer, which
                // may still be null.
                result = temporaryFeature;
            }
            else
            {
                result = null;
            }
            return result;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // The parameterless overload passes 3 to the two-argument form.
            return CopyNativeFeature(3);
        }

        /// <summary>
        /// Only Region and LayoutRegion resolve a region. Region asks the parent region wrapper for
        /// its feature and casts it, and LayoutRegion reads it from the layout through
        /// Module1.bxoh.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            Region2dFeature* result;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                result = null;
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* ptrForRead = (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
                GC.KeepAlive(this);
                result = ptrForRead;
            }
            else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                // A layout without a native counterpart yields null here, which in turn makes
                // EnsureObject throw for this shape.
                PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
                if (nativeLayout == null)
                {
                    GC.KeepAlive(this);
                    result = null;
                }
                else
                {
                    Region2dFeature* ptrForRead2 = Module1.bxoh(nativeLayout);
                    GC.KeepAlive(this);
                    result = ptrForRead2;
                }
            }
            else
            {
                GC.KeepAlive(this);
                result = null;
            }
            return result;
        }

        /// <summary>
        /// The hatch feature comes from the owning hatch wrapper's GetNativeFeature and is cast to
        /// Hatch2dFeature without a type check.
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
                Feature2dBase* ptrForRead = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                GC.KeepAlive(this);
                result = (Hatch2dFeature*)ptrForRead;
            }
            return result;
        }

        /// <summary>
        /// Non-master shapes get null; master shapes read the definition from their master
        /// component.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return nativeDrawComponent;
        }

        /// <summary>
        /// Runs three checks, each throwing ObjectDisposedException with an empty name.
        /// Non-temporary shapes need a live draw document, every shape needs a resolvable feature,
        /// and that feature's type mapped by ShapeClass.GetShapeClassType must equal this wrapper's
        /// runtime type.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* ptrForRead = GetNativeFeature();
            if (ptrForRead == null)
            {
                throw new ObjectDisposedException("");
            }
            // This catches a record id or index that now holds a different kind of feature than
            // the one this wrapper was created for.
            if (ShapeClass.GetShapeClassType(Module1.bwya(ptrForRead)) != base.GetType())
            {
                throw new ObjectDisposedException("");
            }
            GC.KeepAlive(this);
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        /// <summary>
        /// Like CopyNativeFeature, the one-argument form passes 3 to the two-argument overload.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, 3);
        }

        /// <summary>
        /// Attribute definitions accept no layer. For non-temporary shapes the id must resolve to a
        /// layer feature for which Module1.bxok returns 0, and only the id range is checked for
        /// temporary shapes. For example, a temporary line accepts 1 but rejects 0, while a
        /// temporary group accepts 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType featureType = Module1.bwya(GetNativeFeature());
            bool result;
            if (featureType == FeatureType.ccEntityFeature_AttributeDefine)
            {
                GC.KeepAlive(this);
                return false;
            }
            result = false;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // The layer feature for layerId is found through Module1.bxol on the object
                // Module1.bxjw returns for the draw document; null means no such layer.
                LayerFeature* layerFeature = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
                FeatureType featureType2 = featureType;
                if (featureType2 == FeatureType.ccEntityFeature_DrawGroup || featureType2 == FeatureType.ccEntityFeature_DrawComponent)
                {
                    // Groups and components also accept layer 0 even when no layer feature exists
                    // for it.
                    if (layerId == 0 || (layerFeature != null && Module1.bxok(layerFeature) == 0))
                    {
                        result = true;
                    }
                }
                else if (layerFeature != null && Module1.bxok(layerFeature) == 0)
                {
                    result = true;
                }
            }
            else
            {
                FeatureType featureType3 = featureType;
                if (featureType3 == FeatureType.ccEntityFeature_DrawGroup || featureType3 == FeatureType.ccEntityFeature_DrawComponent)
                {
                    // layerId == 0 || layerId >= 1 is the same as layerId >= 0, so only negative
                    // ids are rejected.
                    if (layerId == 0 || layerId >= 1)
                    {
                        result = true;
                    }
                }
                else if (layerId >= 1)
                {
                    result = true;
                }
            }
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Follows the dispose pattern: the disposing path goes through Destroy, and the other path
        /// calls cggk directly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
            else
            {
                cggk();
            }
        }

        /// <summary>
        /// Sealed, so subclasses extend cleanup through Dispose(bool). SuppressFinalize keeps any
        /// finalizer from running the cleanup a second time.
        /// </summary>
        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
