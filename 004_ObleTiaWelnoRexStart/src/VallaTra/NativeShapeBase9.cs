/*
 * Wraps one native 2D feature behind the managed Shape API, and the kind set in shapeClassType
 * decides where that feature lives: a document record, a child of a region, a position in a master
 * component, a layout's region, a hatch's outer region, a hatch's inner region, or a temporary
 * pointer. One of the Set*Shape methods must run first to choose the kind and its owner.
 * GetNativeFeature does not cache the pointer; it finds it again through the owner on each call.
 * Most members call EnsureObject first, which throws ObjectDisposedException when the owner or the
 * feature can no longer be found. Move, Rotate and Scale all go through Transform, and Copy and
 * Delete accept only document shapes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using VallaTra;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Library;
using ObleTia.WelnoRex.VstaIntegration;

namespace VallaTra;

internal abstract partial class NativeShapeBase9 : BasicShape, IShapeClassAdaptor, IDisposable
{
    /// <summary>
    /// Owning document, used to look up drawings, layers and shapes; the Document property hides it
    /// for temporary shapes.
    /// </summary>
    protected DocumentClass doc;

    /// <summary>
    /// Selects which owner field is meaningful, how GetNativeFeature finds the feature, and which
    /// members are supported.
    /// </summary>
    protected IShapeClassAdaptor.ShapeClassType shapeClassType;

    /// <summary>
    /// Meaning depends on kind: the record id for Document, the child index for Region, the
    /// position for MasterDrawComponent, and the inner-region index for HatchInnerRegion;
    /// LayoutRegion and HatchOuterRegion ignore it.
    /// </summary>
    protected long recordId;

    protected DrawGroupShapeClass groupShape;

    protected RegionShapeClass regionShape;

    protected HatchShapeClass hatchShape;

    protected MasterDrawComponentClass masterComponent;

    protected LayoutClass layout;

    /// <summary>
    /// Returned directly for Temporary shapes; it starts null, so a Temporary shape with no pointer
    /// fails EnsureObject.
    /// </summary>
    protected unsafe Feature2dBase* temporaryFeature;

    protected ShapeAttributeCollectionClass attributes;

    public unsafe NativeShapeBase9()
    {
        temporaryFeature = null;
    }

    public override nint RecordID
    {
        get
        {
            EnsureObject();
            // Only document shapes hold a real record id; for other kinds recordId is an index or
            // position, so -1 is reported instead.
            nint result = ((shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) ? new IntPtr(-1) : new IntPtr(recordId));
            // Keeps the wrapper reachable until the native reads above have finished.
            GC.KeepAlive(this);
            return result;
        }
    }

    public override unsafe int Number
    {
        get
        {
            EnsureObject();
            int number = Module1.bxnr(GetNativeFeature());
            GC.KeepAlive(this);
            return number;
        }
    }

    public override unsafe ShapeAttributeCollection Attributes
    {
        get
        {
            EnsureObject();
            // Attributes exist only for Document, MasterDrawComponent and Temporary shapes; the
            // other kinds get null.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return null;
            }
            // This check runs before the cache is consulted, so an empty record returns null even
            // after a collection has been created.
            if (Module1.bwya(GetNativeFeature()) == FeatureType.DRAWING_EMPTY_RECORD)
            {
                GC.KeepAlive(this);
                return null;
            }
            if (attributes == null)
            {
                // Created lazily on first access and then reused.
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
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        // Finds the drawing feature for this record, then maps its id from
                        // Module1.bxoi to the managed Drawing through the document.
                        DrawingFeatureBase* ptr = Module1.bwyk(GetNativeDrawDocument(), recordId);
                        Drawing result2 = doc.GetDrawingByID(Module1.bxoi(ptr));
                        GC.KeepAlive(this);
                        return result2;
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        // Region shapes and hatch region shapes report the drawing of the shape
                        // that owns them.
                        Drawing drawing = regionShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing;
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Drawing drawing = hatchShape.Drawing;
                        GC.KeepAlive(this);
                        return drawing;
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return null;
                default:
                    return null;
            }
        }
    }

    public override unsafe Layer Layer
    {
        get
        {
            EnsureObject();
            switch (shapeClassType)
            {
                // Covers the kinds not listed below, such as Document and MasterDrawComponent; an
                // empty record throws here, while LayerID returns -1 for it.
                default:
                    {
                        Feature2dBase* nativeFeature = GetNativeFeature();
                        if (Module1.bwya(nativeFeature) == FeatureType.DRAWING_EMPTY_RECORD)
                        {
                            throw new NotSupportedException();
                        }
                        // The layer id read from the feature is resolved to a managed Layer
                        // through the document's layer table.
                        Layer layerByID = doc.LayerTable.GetLayerByID(Module1.bxko(nativeFeature));
                        GC.KeepAlive(this);
                        return layerByID;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                case IShapeClassAdaptor.ShapeClassType.Region:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    return null;
            }
        }
    }

    public override unsafe int LayerID
    {
        get
        {
            EnsureObject();
            switch (shapeClassType)
            {
                // Unlike Layer, Temporary is not excluded here, so a temporary shape reports the
                // layer id stored on its native feature.
                default:
                    {
                        Feature2dBase* nativeFeature = GetNativeFeature();
                        if (Module1.bwya(nativeFeature) == FeatureType.DRAWING_EMPTY_RECORD)
                        {
                            GC.KeepAlive(this);
                            return -1;
                        }
                        int result = Module1.bxko(nativeFeature);
                        GC.KeepAlive(this);
                        return result;
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    return -1;
            }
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
            Feature2dBase* nativeFeature = GetNativeFeature();
            // When Module1.bxnv returns 0 the shape is reported as not in a group, without
            // consulting the document.
            if (Module1.bxnv(nativeFeature) == 0)
            {
                GC.KeepAlive(this);
                return null;
            }
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            DrawGroup2dFeature* ptr = Module1.bxpv(nativeFeature, nativeDrawDocument);
            if (ptr == null)
            {
                GC.KeepAlive(this);
                return null;
            }
            // The native group feature's record id is mapped back to its managed wrapper through
            // the same document lookup that Copy uses.
            DrawGroupShape result = (DrawGroupShape)doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*)ptr));
            GC.KeepAlive(this);
            return result;
        }
    }

    public abstract override bool IsComposite
    {
        get;
    }

    public override void Move(Point2d point1, Point2d point2)
    {
        // Passes point1 as the base and point2 as the target, with unit scale and zero angle.
        Transform(point1, 1.0, 1.0, 0.0, point2);
    }

    public override void Rotate(Point2d point, double angle)
    {
        // Uses the same point as base and target, with unit scale, so only the angle applies.
        Transform(point, 1.0, 1.0, angle, point);
    }

    public override void Scale(Point2d point, double scaleX, double scaleY)
    {
        // Uses the same point as base and target, with zero angle, so only the scale factors
        // apply.
        Transform(point, scaleX, scaleY, 0.0, point);
    }

    public override unsafe Shape Copy()
    {
        EnsureObject();
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
        {
            throw new NotSupportedException();
        }
        Feature2dBase* nativeFeature = GetNativeFeature();
        if (Module1.bwya(nativeFeature) == FeatureType.DRAWING_EMPTY_RECORD)
        {
            throw new NotSupportedException();
        }
        // A result of -1 signals failure; any other value is treated as the new record id and
        // resolved to its managed shape below.
        long num = Module1.bxpg(GetNativeDrawDocument(), recordId, 0L, 1);
        if (num == -1)
        {
            throw new InvalidOperationException();
        }
        Shape result = doc.FindShapeByRecordId(num);
        GC.KeepAlive(this);
        return result;
    }

    public override unsafe void Delete()
    {
        EnsureObject();
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
        {
            throw new NotSupportedException();
        }
        Feature2dBase* nativeFeature = GetNativeFeature();
        if (Module1.bwya(nativeFeature) == FeatureType.DRAWING_EMPTY_RECORD)
        {
            throw new NotSupportedException();
        }
        // A zero result from Module1.bxph is treated as a failed delete.
        if (Module1.bxph(GetNativeDrawDocument(), recordId, 1) == 0)
        {
            throw new InvalidOperationException();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Unlike Copy, works for any kind: it builds a new managed shape over the same native feature
    /// through ShapeClass.CreateShape, except for component, preview-empty and drawing-empty
    /// features.
    /// </summary>
    public override unsafe Shape Clone()
    {
        EnsureObject();
        Feature2dBase* nativeFeature = GetNativeFeature();
        switch (Module1.bwya(nativeFeature))
        {
            default:
                {
                    Shape result = ShapeClass.CreateShape(nativeFeature);
                    GC.KeepAlive(this);
                    return result;
                }
            case FeatureType.DRAW_COMPONENT1_FEATURE:
            case FeatureType.PREVIEW_EMPTY_RECORD:
            case FeatureType.DRAWING_EMPTY_RECORD:
                throw new NotSupportedException();
        }
    }

    public virtual void SetDocumentShape(DocumentClass doc, long recordId)
    {
        // The Set* methods replace only the fields their kind uses; owner fields from an earlier
        // call are left in place, but the new kind ignores them.
        this.doc = doc;
        this.recordId = recordId;
        shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
    }

    public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
    {
        shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
        this.doc = doc;
        this.regionShape = regionShape;
        recordId = index;
    }

    public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
    {
        shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
        this.doc = doc;
        masterComponent = master;
        recordId = pos;
    }

    public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
    {
        shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
        this.doc = doc;
        // recordId is not reset here or in SetHatchOuterRegionShape; any earlier value is kept but
        // never read for these kinds.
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
        recordId = index;
    }

    /// <summary>
    /// Finds the feature again on each call and returns null when the owner is gone; it does not
    /// validate, since EnsureObject builds on it.
    /// </summary>
    public virtual unsafe Feature2dBase* GetNativeFeature()
    {
        switch (shapeClassType)
        {
            case IShapeClassAdaptor.ShapeClassType.Document:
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
            case IShapeClassAdaptor.ShapeClassType.Region:
                {
                    Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                    if (nativeRegionFeature == null)
                    {
                        return null;
                    }
                    // recordId is narrowed to int and used as the child index within the region
                    // feature.
                    Feature2dBase* result = Module1.bwyg(nativeRegionFeature, (int)recordId);
                    GC.KeepAlive(this);
                    return result;
                }
            case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                {
                    DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                    if (nativeDrawComponentDefine == null)
                    {
                        return null;
                    }
                    // recordId is used as the position inside the master component definition.
                    Feature2dBase* result = Module1.bxoj((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
                    GC.KeepAlive(this);
                    return result;
                }
            case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                // For a layout region the region feature itself is the shape.
                return (Feature2dBase*)GetNativeRegionFeature();
            case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                {
                    Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
                    if (nativeHatchFeature2 == null)
                    {
                        return null;
                    }
                    return (Feature2dBase*)Module1.bwyn(nativeHatchFeature2);
                }
            case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                {
                    Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
                    if (nativeHatchFeature == null)
                    {
                        return null;
                    }
                    // The index must lie in [0, Module1.bwyp); for example, index 3 with a count
                    // of 3 yields null, and EnsureObject then throws.
                    if (recordId >= 0 && Module1.bwyp(nativeHatchFeature) > recordId)
                    {
                        return (Feature2dBase*)Module1.bwyq(nativeHatchFeature, (int)recordId);
                    }
                    GC.KeepAlive(this);
                    return null;
                }
            case IShapeClassAdaptor.ShapeClassType.Temporary:
                return temporaryFeature;
            default:
                return null;
        }
    }

    public virtual unsafe Feature2dBase* CopyNativeFeature()
    {
        // Delegates with 3, the same value that UpdateNativeFeature passes to its overload.
        return CopyNativeFeature(3);
    }

    public virtual unsafe Region2dFeature* GetNativeRegionFeature()
    {
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
        {
            return null;
        }
        switch (shapeClassType)
        {
            case IShapeClassAdaptor.ShapeClassType.Region:
                {
                    // A region child's parent feature is the owning region shape's native feature,
                    // cast to a region.
                    Feature2dBase* nativeFeature2 = ((IShapeClassAdaptor)regionShape).GetNativeFeature();
                    GC.KeepAlive(this);
                    return (Region2dFeature*)nativeFeature2;
                }
            case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                {
                    // Null when the layout no longer has a native layout; the region is then read
                    // from it through Module1.bxoh.
                    PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
                    if (nativeLayout == null)
                    {
                        GC.KeepAlive(this);
                        return null;
                    }
                    Region2dFeature* result = Module1.bxoh(nativeLayout);
                    GC.KeepAlive(this);
                    return result;
                }
            default:
                GC.KeepAlive(this);
                return null;
        }
    }

    public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
    {
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
        {
            return null;
        }
        // Both hatch kinds read from the owning hatch shape's native feature.
        Feature2dBase* nativeFeature = ((IShapeClassAdaptor)hatchShape).GetNativeFeature();
        GC.KeepAlive(this);
        return (Hatch2dFeature*)nativeFeature;
    }

    public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
    {
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
        {
            return null;
        }
        // Only master component shapes have a component definition; all other kinds return null.
        DrawComponent2dFeatureDefine* nativeDrawComponent = masterComponent.GetNativeDrawComponent();
        GC.KeepAlive(this);
        return nativeDrawComponent;
    }

    public virtual unsafe void EnsureObject()
    {
        // Temporary shapes have no document, so they skip the document check and need only a
        // non-null feature.
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
        {
            throw new ObjectDisposedException("");
        }
        Feature2dBase* nativeFeature = GetNativeFeature();
        if (nativeFeature == null)
        {
            throw new ObjectDisposedException("");
        }
        // If the feature now found maps to a different shape class than this wrapper's runtime
        // type, the wrapper is treated as stale and disposed.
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
        UpdateNativeFeature(feature, 3);
    }

    /// <summary>
    /// Validates a layer id against the feature type: an empty record is never valid, and temporary
    /// shapes are checked without a layer lookup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool IsValidLayerID(int layerId)
    {
        bool flag = false;
        FeatureType featureType = Module1.bwya(GetNativeFeature());
        if (featureType == FeatureType.DRAWING_EMPTY_RECORD)
        {
            GC.KeepAlive(this);
            return false;
        }
        flag = false;
        if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            // Looks up the layer by id in the document's layer table; a missing layer, or a
            // nonzero result from Module1.bxok, makes a plain feature invalid.
            LayerFeature* layerByIndex = Module1.bxol(Module1.bxjw(GetNativeDrawDocument()), layerId);
            switch (featureType)
            {
                default:
                    if (layerByIndex != null && Module1.bxok(layerByIndex) == 0)
                    {
                        flag = true;
                    }
                    break;
                case FeatureType.CHILD_DRAW_COMPONENT1_FEATURE:
                case FeatureType.DRAW_COMPONENT1_FEATURE:
                    // Component features also accept layer 0 even when no usable layer is found
                    // for it.
                    if (layerId != 0 && (layerByIndex == null || Module1.bxok(layerByIndex) != 0))
                    {
                        break;
                    }
                    flag = true;
                    break;
            }
        }
        else
        {
            switch (featureType)
            {
                default:
                    // A temporary non-component feature rejects 0; for example, layerId 0 returns
                    // false here but true for a temporary component below.
                    if (layerId >= 1)
                    {
                        flag = true;
                    }
                    break;
                case FeatureType.CHILD_DRAW_COMPONENT1_FEATURE:
                case FeatureType.DRAW_COMPONENT1_FEATURE:
                    if (layerId == 0 || layerId >= 1)
                    {
                        flag = true;
                    }
                    break;
            }
        }
        GC.KeepAlive(this);
        return flag;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both paths end in cepo: an explicit dispose reaches it through DisposeManaged, and the
        // other path calls it directly.
        if (disposing)
        {
            DisposeManaged();
            return;
        }
        cepo();
    }

    public override sealed void Dispose()
    {
        Dispose(true);
        // Stops the runtime from finalizing this object after an explicit dispose.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    private void DisposeManaged()
    {
        cepo();
    }
}
