/*
 * Wraps one native 2D feature as a managed shape whose location is fixed by one of the Set...Shape
 * methods. Each Set method records a ShapeClassType together with the owning document, an owner
 * object and, for some kinds, an id, index or position. GetNativeFeature then switches on that
 * type to find the feature again on every call, through the draw document, a region, a master
 * component, a layout or a hatch. Most public members first call EnsureObject, which checks that
 * the document and feature still exist and that the feature type still maps to this exact class.
 * They then read through Module1 functions and finish with GC.KeepAlive(this). Only
 * document-backed shapes support Copy and Delete.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    using ShapeClassType = IShapeClassAdaptor.ShapeClassType;

    internal abstract partial class NativeShapeBase5 : RadiusDimensionShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// The owning document, set by every Set...Shape method. It is used for table lookups and
        /// for turning native record ids into managed shapes.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Decides how GetNativeFeature finds the feature and which members are supported. It keeps
        /// the enum's zero value until a Set...Shape method runs.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;

        /// <summary>
        /// Its meaning depends on shapeClassType. It is a document record id for Document, an index
        /// into the region for Region, an index into the inner regions for HatchInnerRegion, and a
        /// position for MasterDrawComponent. GetNativeFeature does not use it for LayoutRegion or
        /// HatchOuterRegion.
        /// </summary>
        protected Int64 recordId;

        protected DrawGroupShapeClass groupShape;

        /// <summary>
        /// Owner whose feature holds this shape when shapeClassType is Region.
        /// </summary>
        protected RegionShapeClass regionShape;

        /// <summary>
        /// Owner for both HatchOuterRegion and HatchInnerRegion shapes.
        /// </summary>
        protected HatchShapeClass hatchShape;

        /// <summary>
        /// Owner whose component definition holds this shape when shapeClassType is
        /// MasterDrawComponent.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;

        /// <summary>
        /// Layout whose region is this shape when shapeClassType is LayoutRegion.
        /// </summary>
        protected LayoutClass layout;

        /// <summary>
        /// Feature pointer that GetNativeFeature returns as is for Temporary shapes.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;

        /// <summary>
        /// Created lazily by Attributes and then reused on later calls.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe NativeShapeBase5()
        {
            // Starting as null means a Temporary shape with no feature assigned fails the null
            // check in EnsureObject with ObjectDisposedException.
            temporaryFeature = (Feature2dBase*)null;
        }

        private void ReleaseResources()
        {
            cggq();
        }

        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                IntPtr returnValue;
                // Only Document shapes expose recordId here. Other kinds keep an index or position
                // in that field, so they report -1 instead. For example, a Region shape at index 3
                // returns -1, not 3.
                if (shapeClassType == ShapeClassType.Document)
                {
                    IntPtr recordIdPointer = (IntPtr)recordId;
                    GC.KeepAlive(this);
                    return recordIdPointer;
                }
                returnValue = (IntPtr)(-1L);
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                // Read from the native feature for every shape kind, temporary shapes included.
                int returnValue = Module1.bxnr((Feature2dBase*)GetNativeFeature());
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        public override unsafe ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Attributes are offered only for Document, MasterDrawComponent and Temporary
                // shapes. Region, layout and hatch parts get null.
                if (shapeClassType != ShapeClassType.Document && shapeClassType != ShapeClassType.MasterDrawComponent && shapeClassType != ShapeClassType.Temporary)
                {
                    return (ShapeAttributeCollection)null;
                }
                // Viewport features get null here even when the shape kind qualifies.
                if (Module1.bwya((Feature2dBase*)GetNativeFeature()) == FeatureType.Viewport)
                {
                    GC.KeepAlive(this);
                    return (ShapeAttributeCollection)null;
                }
                // Created once and cached, so repeated reads return the same collection object.
                // The kind and viewport checks above still run on each read.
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
                // Temporary shapes return null instead of doc; every other kind returns the stored
                // document.
                if (shapeClassType == ShapeClassType.Temporary)
                {
                    return (Document)null;
                }
                return doc;
            }
        }

        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();
                if (shapeClassType == ShapeClassType.Document)
                {
                    // For a document record, bwyk looks up a drawing feature from the draw
                    // document and recordId. bxoi then gives its id, which doc maps to a managed
                    // Drawing.
                    DrawingFeatureBase* drawingFeature = Module1.bwyk((Draw2dDocument*)GetNativeDrawDocument(), recordId);
                    ObleTia.WelnoRex.Drawing returnValue = doc.GetDrawingByID(Module1.bxoi((DrawingFeatureBase*)drawingFeature));
                    GC.KeepAlive(this);
                    return returnValue;
                }
                // Region and hatch parts report the drawing of the shape that owns them.
                if (shapeClassType == ShapeClassType.Region)
                {
                    ObleTia.WelnoRex.Drawing returnValue2 = regionShape.Drawing;
                    GC.KeepAlive(this);
                    return returnValue2;
                }
                if (shapeClassType == ShapeClassType.HatchOuterRegion || shapeClassType == ShapeClassType.HatchInnerRegion)
                {
                    ObleTia.WelnoRex.Drawing returnValue3 = hatchShape.Drawing;
                    GC.KeepAlive(this);
                    return returnValue3;
                }
                // These kinds, and any kind not listed above, return null.
                if (shapeClassType == ShapeClassType.MasterDrawComponent || shapeClassType == ShapeClassType.LayoutRegion || shapeClassType == ShapeClassType.Temporary)
                {
                    return (ObleTia.WelnoRex.Drawing)null;
                }
                return (ObleTia.WelnoRex.Drawing)null;
            }
        }

        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();
                // Temporary, region, layout and hatch kinds return null. Every other kind reads
                // its layer id from the native feature and looks it up in doc.LayerTable.
                if (shapeClassType != ShapeClassType.Temporary && shapeClassType != ShapeClassType.Region && shapeClassType != ShapeClassType.LayoutRegion && shapeClassType != ShapeClassType.HatchOuterRegion && shapeClassType != ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                    if (Module1.bwya((Feature2dBase*)nativeFeature) == FeatureType.Viewport)
                    {
                        // Unlike LayerID, which returns -1 for a viewport, this getter throws.
                        throw new NotSupportedException();
                    }
                    ObleTia.WelnoRex.Layer returnValue = doc.LayerTable.GetLayerByID(Module1.bxko((Feature2dBase*)nativeFeature));
                    GC.KeepAlive(this);
                    return returnValue;
                }
                return (ObleTia.WelnoRex.Layer)null;
            }
        }

        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                // Unlike Layer, this getter includes Temporary shapes, which get their layer id
                // from the native feature.
                if (shapeClassType != ShapeClassType.Region && shapeClassType != ShapeClassType.LayoutRegion && shapeClassType != ShapeClassType.HatchOuterRegion && shapeClassType != ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                    if (Module1.bwya((Feature2dBase*)nativeFeature) == FeatureType.Viewport)
                    {
                        GC.KeepAlive(this);
                        return -1;
                    }
                    int returnValue = Module1.bxko((Feature2dBase*)nativeFeature);
                    GC.KeepAlive(this);
                    return returnValue;
                }
                // -1 is returned for region, layout and hatch kinds, as well as for viewports.
                return -1;
            }
        }

        public override bool IsTemporary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return shapeClassType == ShapeClassType.Temporary;
            }
        }

        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                DrawGroup2dFeature* drawGroupFeature;
                Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                // A zero from bxnv returns null straight away, without asking the draw document.
                if (Module1.bxnv((Feature2dBase*)nativeFeature) == 0)
                {
                    GC.KeepAlive(this);
                    return (DrawGroupShape)null;
                }
                Draw2dDocument* nativeDrawDocument = (Draw2dDocument*)GetNativeDrawDocument();
                // The containing group feature is looked up through the draw document; a null
                // result means none was found.
                drawGroupFeature = Module1.bxpv((Feature2dBase*)nativeFeature, (Draw2dDocument*)nativeDrawDocument);
                if (drawGroupFeature == (DrawGroup2dFeature*)null)
                {
                    GC.KeepAlive(this);
                    return (DrawGroupShape)null;
                }
                // The group feature's record id from bwyb is turned into a managed shape through
                // doc. The direct cast throws InvalidCastException if that shape is not a
                // DrawGroupShape.
                DrawGroupShape returnValue = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)drawGroupFeature));
                GC.KeepAlive(this);
                return returnValue;
            }
        }

        /// <summary>
        /// Getter-only auto-property: it returns its stored value without calling EnsureObject or
        /// reading native state.
        /// </summary>
        public override bool IsComposite { [return: MarshalAs(UnmanagedType.U1)] get; }

        public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
        {
            // Move, Rotate and Scale all go through Transform. Move passes unit scales and a zero
            // angle, with point1 as the first argument and point2 as the last. Rotate and Scale
            // pass the same point in both places.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        public override unsafe Shape Copy()
        {
            EnsureObject();
            // Only document records can be copied. Region, hatch, master component, layout and
            // temporary shapes throw NotSupportedException.
            if (shapeClassType != ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            if (Module1.bwya((Feature2dBase*)GetNativeFeature()) == FeatureType.Viewport)
            {
                throw new NotSupportedException();
            }
            // bxpg is given the draw document and recordId and returns a record id; -1 is treated
            // as failure.
            long newRecordId = Module1.bxpg((Draw2dDocument*)GetNativeDrawDocument(), recordId, 0L, 1);
            if (newRecordId == -1)
            {
                throw new InvalidOperationException();
            }
            // The returned record is wrapped through doc, so the caller receives a managed Shape
            // for it.
            Shape returnValue = doc.FindShapeByRecordId(newRecordId);
            GC.KeepAlive(this);
            return returnValue;
        }

        public override unsafe void Delete()
        {
            EnsureObject();
            // Only document records can be deleted; every other kind falls through to
            // NotSupportedException.
            if (shapeClassType == ShapeClassType.Document)
            {
                if (Module1.bwya((Feature2dBase*)GetNativeFeature()) == FeatureType.Viewport)
                {
                    throw new NotSupportedException();
                }
                // A zero result from bxph is treated as failure.
                if (Module1.bxph((Draw2dDocument*)GetNativeDrawDocument(), recordId, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
                GC.KeepAlive(this);
                return;
            }
            throw new NotSupportedException();
        }

        public override unsafe Shape Clone()
        {
            EnsureObject();
            FeatureType featureType;
            Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
            featureType = Module1.bwya((Feature2dBase*)nativeFeature);
            // Draw components, draw groups and viewports are rejected, and every other feature
            // type goes to ShapeClass.CreateShape. Unlike Copy, Clone makes no shapeClassType
            // check, so region, hatch and temporary shapes can be cloned.
            switch (featureType)
            {
                case FeatureType.DrawComponent:
                case FeatureType.DrawGroup:
                case FeatureType.Viewport:
                    throw new NotSupportedException();
            }
            Shape returnValue = ShapeClass.CreateShape((Feature2dBase*)nativeFeature);
            GC.KeepAlive(this);
            return returnValue;
        }

        /// <summary>
        /// Binds this wrapper to a record in the draw document. From then on, GetNativeFeature
        /// looks the record up on each call instead of keeping a pointer.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = ShapeClassType.Document;
        }

        /// <summary>
        /// The long index is truncated to int when GetNativeFeature looks it up in the region.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        /// <summary>
        /// Layout and outer hatch shapes leave recordId as it was, since GetNativeFeature does not
        /// read it for these kinds.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            // Dispatches on shapeClassType. When the container pointer for a branch is null the
            // branch returns null, and EnsureObject turns that into ObjectDisposedException.
            ShapeClassType number = shapeClassType;
            if (number == ShapeClassType.Document)
            {
                Draw2dDocument* nativeDrawDocument = (Draw2dDocument*)GetNativeDrawDocument();
                if (nativeDrawDocument == (Draw2dDocument*)null)
                {
                    return (Feature2dBase*)null;
                }
                // Looks the record up afresh on each call, so a deleted or replaced record shows
                // up the next time a member runs.
                Feature2dBase* returnValue = Module1.bxal((Draw2dDocument*)nativeDrawDocument, recordId);
                GC.KeepAlive(this);
                return returnValue;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                if (nativeRegionFeature == (Region2dFeature*)null)
                {
                    return (Feature2dBase*)null;
                }
                Feature2dBase* returnValue2 = Module1.bwyg((Region2dFeature*)nativeRegionFeature, (int)recordId);
                GC.KeepAlive(this);
                return returnValue2;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                if (nativeDrawComponentDefine == (DrawComponent2dFeatureDefine*)null)
                {
                    return (Feature2dBase*)null;
                }
                Feature2dBase* returnValue3 = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
                GC.KeepAlive(this);
                return returnValue3;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                Region2dFeature* nativeRegionFeature2 = (Region2dFeature*)GetNativeRegionFeature();
                // For a layout region, the region feature itself is the shape's feature, so no
                // index is used.
                return (Feature2dBase*)nativeRegionFeature2;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
            {
                Hatch2dFeature* nativeHatchFeature = (Hatch2dFeature*)GetNativeHatchFeature();
                if (nativeHatchFeature == (Hatch2dFeature*)null)
                {
                    return (Feature2dBase*)null;
                }
                Feature2dBase* returnValue4 = (Feature2dBase*)Module1.bwyn((Hatch2dFeature*)nativeHatchFeature);
                return returnValue4;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                Hatch2dFeature* nativeHatchFeature2 = (Hatch2dFeature*)GetNativeHatchFeature();
                if (nativeHatchFeature2 == (Hatch2dFeature*)null)
                {
                    return (Feature2dBase*)null;
                }
                // Inner regions are bounds-checked. For example, with 2 inner regions, indexes 0
                // and 1 resolve, while -1 and 2 return null.
                if (recordId >= 0L)
                {
                    long innerRegionCount = Module1.bwyp((Hatch2dFeature*)nativeHatchFeature2);

                    if (recordId < innerRegionCount)
                    {
                        Feature2dBase* returnValue5 = (Feature2dBase*)Module1.bwyq(
                                          (Hatch2dFeature*)nativeHatchFeature2,
                                          (int)recordId
                                      );
                        return returnValue5;
                    }
                }
                GC.KeepAlive(this);
                return (Feature2dBase*)null;
            }
            if (number == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Temporary shapes return the stored pointer with no document lookup.
                return temporaryFeature;
            }
            return (Feature2dBase*)null;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Passes the fixed value 3 to the one-argument overload. UpdateNativeFeature passes
            // the same value, so both use one flag.
            return CopyNativeFeature((ushort)3);
        }

        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            ShapeClassType localShapeClassType = shapeClassType;
            // Only Region and LayoutRegion shapes have a region feature; every other kind gets
            // null.
            if (localShapeClassType != ShapeClassType.Region && localShapeClassType != ShapeClassType.LayoutRegion)
            {
                return (Region2dFeature*)null;
            }
            if (localShapeClassType == ShapeClassType.Region)
            {
                Region2dFeature* returnValue = (Region2dFeature*)regionShape.GetNativeFeature();
                GC.KeepAlive(this);
                return returnValue;
            }
            if (localShapeClassType == ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* partDrawingLayout = layout.GetNativeLayout();
                if (partDrawingLayout == (PartDrawingLayout*)null)
                {
                    GC.KeepAlive(this);
                    return (Region2dFeature*)null;
                }
                // A null layout yields null above. Otherwise the region is read from the native
                // layout through bxoh.
                Region2dFeature* returnValue2 = Module1.bxoh((PartDrawingLayout*)partDrawingLayout);
                GC.KeepAlive(this);
                return returnValue2;
            }
            GC.KeepAlive(this);
            return (Region2dFeature*)null;
        }

        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            ShapeClassType number = shapeClassType;
            if (number != ShapeClassType.HatchOuterRegion && number != ShapeClassType.HatchInnerRegion)
            {
                return (Hatch2dFeature*)null;
            }
            // Both hatch kinds share the owning hatch's feature, cast to Hatch2dFeature*.
            // GetNativeFeature then picks the outer or the inner part.
            Feature2dBase* nativeFeature = hatchShape.GetNativeFeature();
            GC.KeepAlive(this);
            return (Hatch2dFeature*)nativeFeature;
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != ShapeClassType.MasterDrawComponent)
            {
                return (DrawComponent2dFeatureDefine*)null;
            }
            DrawComponent2dFeatureDefine* returnValue = masterComponent.GetNativeDrawComponent();
            GC.KeepAlive(this);
            return returnValue;
        }

        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes skip the draw document check; they need only a feature pointer.
            if (shapeClassType != ShapeClassType.Temporary && GetNativeDrawDocument() == (Draw2dDocument*)null)
            {
                throw new ObjectDisposedException("");
            }

            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == (Feature2dBase*)null)
            {
                throw new ObjectDisposedException("");
            }
            // The feature's type must still map to exactly this runtime class. For example, if
            // recordId now resolves to a feature of a different type, its mapped class differs
            // from GetType() and the wrapper reports itself as disposed.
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
            UpdateNativeFeature(feature, (ushort)3);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            Feature2dBase* localFeature2dBase;
            FeatureType localFeatureType;
            localFeature2dBase = GetNativeFeature();
            localFeatureType = Module1.bwya((Feature2dBase*)localFeature2dBase);
            if (localFeatureType == FeatureType.Viewport)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool isValid = false;
            if (shapeClassType != ShapeClassType.Temporary)
            {
                LayerFeature* localLayer = Module1.bxol((LayerTableFeature*)Module1.bxjw((Draw2dDocument*)GetNativeDrawDocument()),
                                layerId
                            );
                switch (localFeatureType)
                {
                    case FeatureType.DrawComponentReference:
                    case FeatureType.DrawComponent:
                        if (layerId == 0 || (localLayer != null && Module1.bxok((LayerFeature*)localLayer) == 0))
                        {
                            isValid = true;
                        }
                        break;
                    default:
                        if (localLayer != null)
                        {
                            if (Module1.bxok((LayerFeature*)localLayer) == 0)
                            {
                                isValid = true;
                            }
                        }
                        break;
                }
            }
            else
            {
                switch (localFeatureType)
                {
                    case FeatureType.DrawComponentReference:
                    case FeatureType.DrawComponent:
                        // Temporary shapes are checked only against a number range: draw
                        // components and their references accept any id from 0 up, and other
                        // feature types from 1 up. For example, 0 is valid for a DrawComponent but
                        // not for other types.
                        if (layerId == 0 || layerId >= 1)
                        {
                            isValid = true;
                        }
                        break;
                    default:
                        if (layerId >= 1)
                        {
                            isValid = true;
                        }
                        break;
                }
            }
            GC.KeepAlive(this);
            return isValid;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in cggq: the disposing path reaches it through ReleaseResources,
            // and the other branch calls it directly.
            if (disposing)
            {
                ReleaseResources();
                return;
            }
            cggq();
        }

        public sealed override void Dispose()
        {
            Dispose(disposing: true);
            // Suppressing finalization after an explicit dispose means any finalizer is not run
            // later, so cleanup does not happen a second time.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
