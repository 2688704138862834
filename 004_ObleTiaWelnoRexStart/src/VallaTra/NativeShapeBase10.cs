/*
 * Wraps one native 2D feature as a managed shape. Which Set*Shape method was called fixes
 * shapeClassType, and that kind decides how GetNativeFeature finds the native pointer: by record
 * id in the draw document, by index inside a parent region, master component or hatch, from a
 * layout, or from a held temporary pointer. Public members call EnsureObject first, so a wrapper
 * whose native source is gone throws ObjectDisposedException instead of reading freed memory. Copy
 * and Delete work only on document-held shapes, and the layer and drawing lookups go through the
 * owning DocumentClass.
 */
namespace VallaTra;

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

internal abstract partial class NativeShapeBase10: LayoutShape, IShapeClassAdaptor, IDisposable {
	protected DocumentClass doc;
	protected IShapeClassAdaptor.ShapeClassType shapeClassType;
	/// <summary>
	/// Meaning depends on the kind: a record id for Document shapes, an index for Region and
	/// HatchInnerRegion shapes, a position for MasterDrawComponent shapes; LayoutRegion and
	/// HatchOuterRegion shapes do not read it.
	/// </summary>
	protected long recordId;
	protected DrawGroupShapeClass groupShape;
	protected RegionShapeClass regionShape;
	protected HatchShapeClass hatchShape;
	protected MasterDrawComponentClass masterComponent;
	protected LayoutClass layout;
	protected unsafe Feature2dBase* temporaryFeature;
	protected ShapeAttributeCollectionClass attributes;

	/// <summary>
	/// The wrapper is not usable until one of the Set*Shape methods binds it to a native source.
	/// </summary>
	public unsafe NativeShapeBase10() => this.temporaryFeature = null;

	private void Destroy() {
		this.FinalizeNative();
	}

	public override nint RecordID { get
	{
		this.EnsureObject();
		// Only document shapes expose their record id; a Region shape bound with index 2, for
		// example, still reports -1.
		var nint1 = (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document) ? (nint)this.recordId : (nint)(-1L);
		// Keeps this wrapper reachable until here, so it cannot be collected while the native
		// pointer fetched through it is still in use.
		GC.KeepAlive((object) this);
		return nint1;
	}}

	public override unsafe int Number { get
	{
		this.EnsureObject();
		var int1 = Module1.bxnr(this.GetNativeFeature());
		GC.KeepAlive((object) this);
		return int1;
	}}

	public override unsafe ShapeAttributeCollection Attributes { get
	{
		this.EnsureObject();
		var int1 = this.shapeClassType;
		// Attributes exist only for Document, MasterDrawComponent and Temporary kinds, and never
		// for a Root feature; the collection is built once on first access and then reused.
		if((int1 == IShapeClassAdaptor.ShapeClassType.Document || int1 == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || int1 == IShapeClassAdaptor.ShapeClassType.Temporary) &&
		(Module1.bwya(this.GetNativeFeature()) != FeatureType.Root)) {
			if (this.attributes == null) this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
			return this.attributes;
		}
		return null;
	}}

	public override Document Document { get
	{
		this.EnsureObject();
		return (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) ? null: this.doc;
	}}

	public override unsafe Drawing Drawing { get
	{
		this.EnsureObject();
		var int1 = this.shapeClassType;
		Drawing drawing1;
		if(int1 == IShapeClassAdaptor.ShapeClassType.Document) {
			// The drawing is found by passing the record id to Module1.bwyk, then handing the id
			// that Module1.bxoi reads from the result to the document's lookup.
			var drawingFeatureBase1 = Module1.bwyk(this.GetNativeDrawDocument(), this.recordId);
			drawing1 = this.doc.GetDrawingByID(Module1.bxoi(drawingFeatureBase1));
			GC.KeepAlive((object) this);
			return drawing1;
		}
		// Region and hatch parts have no drawing of their own and report their parent shape's
		// drawing.
		if(int1 == IShapeClassAdaptor.ShapeClassType.Region) {
			drawing1 = this.regionShape.Drawing;
			GC.KeepAlive((object) this);
			return drawing1;
		}
		if(int1 == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || int1 == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) {
			drawing1 = this.hatchShape.Drawing;
			GC.KeepAlive((object) this);
			return drawing1;
		}
		if(int1 == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || int1 == IShapeClassAdaptor.ShapeClassType.LayoutRegion || int1 == IShapeClassAdaptor.ShapeClassType.Temporary) {
			return null;
		}
		return null;
	}}

	public override unsafe Layer Layer { get
	{
		this.EnsureObject();
		var int1 = this.shapeClassType;
		// Temporary and all sub-region kinds give null, while a Root feature throws
		// NotSupportedException.
		if(int1 != IShapeClassAdaptor.ShapeClassType.Temporary && int1 != IShapeClassAdaptor.ShapeClassType.Region && int1 != IShapeClassAdaptor.ShapeClassType.LayoutRegion && int1 != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && int1 != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) {
			var feature2dBase1 = this.GetNativeFeature();
			if(Module1.bwya(feature2dBase1) == FeatureType.Root) throw new System.NotSupportedException();
			var layer1 = this.doc.LayerTable.GetLayerByID(Module1.bxko(feature2dBase1));
			GC.KeepAlive((object) this);
			return layer1;
		}
		return null;
	}}

	public override unsafe int LayerID { get
	{
		this.EnsureObject();
		var int1 = this.shapeClassType;
		// Unlike Layer, Temporary is not excluded here, so a temporary shape reports its feature's
		// layer id; Root features and sub-region kinds give -1.
		if(int1 != IShapeClassAdaptor.ShapeClassType.Region && int1 != IShapeClassAdaptor.ShapeClassType.LayoutRegion && int1 != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && int1 != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) {
			var feature2dBase1 = this.GetNativeFeature();
			if(Module1.bwya(feature2dBase1) == FeatureType.Root) {
				GC.KeepAlive((object) this);
				return -1;
			} else {
				var int2 = Module1.bxko(feature2dBase1);
				GC.KeepAlive((object) this);
				return int2;
			}
		}
		return -1;
	}}

	public override bool IsTemporary { get
	{
		this.EnsureObject();
		return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
	}}

	public override unsafe DrawGroupShape DrawGroup { get
	{
		this.EnsureObject();
		var feature2dBase1 = this.GetNativeFeature();
		// Module1.bxnv returning 0 means the feature is not in a group; otherwise the group
		// feature is resolved in the draw document and found again by its record id.
		if(Module1.bxnv(feature2dBase1) == 0) {
			GC.KeepAlive((object) this);
			return null;
		} else {
			var drawDocument1 = this.GetNativeDrawDocument();
			var draw2dFeature1 = Module1.bxpv(feature2dBase1, (Draw2dDocument*) drawDocument1);
			if(null == draw2dFeature1) {
				GC.KeepAlive((object) this);
				return null;
			} else {
				var shape1 = this.doc.FindShapeByRecordId(Module1.bwyb((Feature2dBase*) draw2dFeature1));
				GC.KeepAlive((object) this);
				// The explicit cast passes null through but throws InvalidCastException if the
				// found shape is not a DrawGroupShape.
				return (DrawGroupShape) shape1;
			}
		}
	}}

	public override bool IsComposite { get; }

	/// <summary>
	/// Move, Rotate and Scale all route through Transform, passing scale 1.0 and angle 0.0 for
	/// whatever they do not change; Rotate and Scale pass the same point twice.
	/// </summary>
	public override void Move(Point2d point1, Point2d point2) => this.Transform(point1, 1.0, 1.0, 0.0, point2);

	public override void Rotate(Point2d point, double angle) => this.Transform(point, 1.0, 1.0, angle, point);

	public override void Scale(Point2d point, double scaleX, double scaleY) => this.Transform(point, scaleX, scaleY, 0.0, point);

	public override unsafe Shape Copy() {
		this.EnsureObject();
		if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) throw new NotSupportedException();
		if (Module1.bwya(this.GetNativeFeature()) == FeatureType.Root) throw new NotSupportedException();
		var drawDocument1 = this.GetNativeDrawDocument();
		// The new record id comes back from Module1.bxpg, with -1 as the failure value; the copy
		// is then found in the document by that id.
		var int64_1 = Module1.bxpg(drawDocument1, this.recordId, 0L, 1);
		if (int64_1 == -1L) throw new InvalidOperationException();
		Shape shape1 = this.doc.FindShapeByRecordId(int64_1);
		GC.KeepAlive((object) this);
		return shape1;
	}

	public override unsafe void Delete() {
		this.EnsureObject();
		if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) throw new NotSupportedException();
		if (Module1.bwya(this.GetNativeFeature()) == FeatureType.Root) throw new NotSupportedException();
		var drawDocument1 = this.GetNativeDrawDocument();
		// A zero result from Module1.bxph means the native delete failed.
		var int1 = Module1.bxph(drawDocument1, this.recordId, 1);
		if (int1 == 0) throw new InvalidOperationException();
		GC.KeepAlive((object) this);
	}

	public override unsafe Shape Clone() {
		this.EnsureObject();
		var feature2dBase1 = this.GetNativeFeature();
		FeatureType feature_Type_1;
		// Symbol, BlockRef and Root features cannot be cloned; any other type goes to
		// ShapeClass.CreateShape with this shape's native feature.
		switch (feature_Type_1 = Module1.bwya(feature2dBase1)) {
		case FeatureType.Symbol:
		case FeatureType.BlockRef:
		case FeatureType.Root: throw new NotSupportedException();
		default: {
			var shape1 = ShapeClass.CreateShape(feature2dBase1);
			GC.KeepAlive((object) this);
			return shape1;
		}
		}
	}

	/// <summary>
	/// Each Set*Shape method rebinds the wrapper. SetLayoutRegionShape and SetHatchOuterRegionShape
	/// leave recordId as it was, because those kinds never read it.
	/// </summary>
	public virtual void SetDocumentShape(DocumentClass doc, long recordId) {
		this.doc = doc;
		this.recordId = recordId;
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
	}

	public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index) {
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
		this.doc = doc;
		this.regionShape = regionShape;
		this.recordId = index;
	}

	public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos) {
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
		this.doc = doc;
		this.masterComponent = master;
		this.recordId = pos;
	}

	public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout) {
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
		this.doc = doc;
		this.layout = layout;
	}

	public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape) {
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
		this.doc = doc;
		this.hatchShape = hatchShape;
	}

	public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index) {
		this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
		this.doc = doc;
		this.hatchShape = hatchShape;
		this.recordId = index;
	}

	/// <summary>
	/// Returns null when the native source for the current kind cannot be found, which EnsureObject
	/// turns into ObjectDisposedException.
	/// </summary>
	public virtual unsafe Feature2dBase* GetNativeFeature() {
		var int1 = this.shapeClassType;
		if(int1 == IShapeClassAdaptor.ShapeClassType.Document) {
			var drawDocument1 = this.GetNativeDrawDocument();
			if (drawDocument1 == null) return null;
			var feature2dBase1 = Module1.bxal(drawDocument1, this.recordId);
			GC.KeepAlive((object) this);
			return feature2dBase1;
		} else if(int1 == IShapeClassAdaptor.ShapeClassType.Region) {
			var region2dFeature1 = this.GetNativeRegionFeature();
			if (region2dFeature1 == null) return null;
			// The stored index is narrowed to int for the native region accessor.
			Feature2dBase* feature2dBase2 = Module1.bwyg(region2dFeature1, (int) this.recordId);
			GC.KeepAlive((object) this);
			return feature2dBase2;
		} else if(int1 == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) {
			var drawComponent2dFeatureDefine1 = this.GetNativeDrawComponentDefine();
			if (drawComponent2dFeatureDefine1 == null) return null;
			var feature2dBase1 = Module1.bxoj((DrawingFeatureBase*) drawComponent2dFeatureDefine1, this.recordId);
			GC.KeepAlive((object) this);
			return feature2dBase1;
		} else if(int1 == IShapeClassAdaptor.ShapeClassType.LayoutRegion) {
			return (Feature2dBase*) this.GetNativeRegionFeature();
		} else if(int1 == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion) {
			var hatch2dFeature1 = this.GetNativeHatchFeature();
			if (hatch2dFeature1 == null) return null;
			return (Feature2dBase*) Module1.bwyn(hatch2dFeature1);
		} else if(int1 == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) {
			var hatch2dFeature1 = this.GetNativeHatchFeature();
			if (hatch2dFeature1 == null) return null;
			// The index must lie in [0, count), with the count taken from Module1.bwyp; with a
			// count of 3, index 3 or -1 gives null.
			if (this.recordId >= 0L) {
				var int64_1 = Module1.bwyp(hatch2dFeature1);
				if (this.recordId < int64_1)  return (Feature2dBase*) Module1.bwyq(hatch2dFeature1, (int) this.recordId);
			}
			GC.KeepAlive((object) this);
			return null;
		} else return int1 == IShapeClassAdaptor.ShapeClassType.Temporary ? this.temporaryFeature : null;
	}

	/// <summary>
	/// Forwards the fixed value 3 to the overload that takes a ushort.
	/// </summary>
	public virtual unsafe Feature2dBase* CopyNativeFeature() => this.CopyNativeFeature((ushort) 3);

	/// <summary>
	/// Region parts take their parent RegionShapeClass's native feature; LayoutRegion shapes read
	/// the region from the layout's native layout through Module1.bxoh. Other kinds get null.
	/// </summary>
	public virtual unsafe Region2dFeature* GetNativeRegionFeature() {
		var int1 = this.shapeClassType;
		if(int1 != IShapeClassAdaptor.ShapeClassType.Region && int1 != IShapeClassAdaptor.ShapeClassType.LayoutRegion) return null;
		if(int1 != IShapeClassAdaptor.ShapeClassType.Region) {
			if (int1 != IShapeClassAdaptor.ShapeClassType.LayoutRegion) {
				GC.KeepAlive((object) this);
				return null;
			}
			var partDrawingLayout1 = this.layout.GetNativeLayout();
			if (partDrawingLayout1 == null) {
				GC.KeepAlive((object) this);
				return null;
			}
			var region2dFeature1 = Module1.bxoh(partDrawingLayout1);
			GC.KeepAlive((object) this);
			return region2dFeature1;
		}
		var feature2dBase1 = ((IShapeClassAdaptor) this.regionShape).GetNativeFeature();
		GC.KeepAlive((object) this);
		return (Region2dFeature*) feature2dBase1;
	}

	public virtual unsafe Hatch2dFeature* GetNativeHatchFeature() {
		var int1 = this.shapeClassType;
		if(int1 != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && int1 != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) return null;
		// Both hatch kinds start from the parent hatch shape's feature, which is treated as a
		// Hatch2dFeature.
		var feature2dBase1 = ((IShapeClassAdaptor) this.hatchShape).GetNativeFeature();
		GC.KeepAlive((object) this);
		return (Hatch2dFeature*) feature2dBase1;
	}

	public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine() {
		if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) return null;
		var drawComponent2dFeatureDefine1 = this.masterComponent.GetNativeDrawComponent();
		GC.KeepAlive((object) this);
		return drawComponent2dFeatureDefine1;
	}

	/// <summary>
	/// Three checks in order: the native draw document exists (temporary shapes skip this), the
	/// feature exists, and the feature's type still maps to this runtime class. A record id that
	/// now points at a different kind of feature therefore counts as disposed.
	/// </summary>
	public virtual unsafe void EnsureObject() {
		if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			throw new ObjectDisposedException("");
		var feature2dBase1 = this.GetNativeFeature();
		if (feature2dBase1 == null) throw new ObjectDisposedException("");
		if (ShapeClass.GetShapeClassType(Module1.bwya(feature2dBase1)) != this.GetType()) throw new ObjectDisposedException("");
		GC.KeepAlive((object) this);
	}

	public virtual IShapeClassAdaptor.ShapeClassType GetClassType() => this.shapeClassType;

	public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature) {
		this.UpdateNativeFeature(feature, (ushort) 3);
	}

	/// <summary>
	/// Root features never accept a layer. Other shapes need the layer feature found by id through
	/// Module1.bxol to exist and Module1.bxok on it to return 0; Symbol and MasterSymbol also
	/// accept layer 0 without that check.
	/// </summary>
	protected unsafe bool IsValidLayerID(int layerId) {
		var feature2dBase1 = this.GetNativeFeature();
		var feature_Type_1 = Module1.bwya(feature2dBase1);
		if (feature_Type_1 == FeatureType.Root) {
			GC.KeepAlive((object) this);
			return false;
		}
		var flag = false;
		if(this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) {
			var layerFeature1 = Module1.bxol(Module1.bxjw(this.GetNativeDrawDocument()), layerId);
			switch (feature_Type_1) {
			case FeatureType.MasterSymbol:
			case FeatureType.Symbol: {
				if(layerId == 0 || null != layerFeature1 && Module1.bxok(layerFeature1) == 0) flag = true; break;
			}
			default:
				if (null != layerFeature1 && 0 == Module1.bxok(layerFeature1)) flag = true;
				break;
			}
		} else switch (feature_Type_1) {
			case FeatureType.MasterSymbol:
			case FeatureType.Symbol:
				if (layerId == 0 || layerId >= 1) flag = true;
				break;
			default:
				if (layerId >= 1) flag = true;
				break;
		}
		GC.KeepAlive((object) this);
		return flag;
	}

#region boilerplate
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
		// Both paths end in FinalizeNative, since Destroy only calls it.
		if (disposing)
			this.Destroy();
		else
			this.FinalizeNative();
	}

    public sealed override void Dispose() {
        Dispose(true);
        // Finalization is suppressed only after Dispose(true) has run, so a call to Dispose(true)
        // that throws still leaves finalization enabled.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
#endregion
}
