/*
 * Exposes a layout region shape's layout, layout ID and region color, linetype and linewidth by
 * reading its native feature. Each accessor first calls EnsureObject. Most accessors end with
 * GC.KeepAlive so the object stays reachable while its native pointer is in use. Temporary shapes
 * get null from the Layout, color, linetype and linewidth getters, and those setters store
 * nothing. LayoutID and the three Number getters read the native feature for every shape type.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra;

internal class LayoutShapeClass: NativeShapeBase10 {
	public LayoutShapeClass() {}

	public override unsafe Layout Layout { get
	{
		this.EnsureObject();
		// Temporary shapes have no layout to resolve, so null is returned before the native
		// feature is read.
		if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null;
		var nativeRegionFeature = (LayoutRegion2dFeature*) this.GetNativeFeature();
		if (this.doc == null) return null;
		// The ID that Module1.bxoo reads from the native feature is the same value LayoutID
		// returns, and GetLayoutByID resolves it in the owning document.
		var layoutByID = this.doc.GetLayoutByID(Module1.bxoo(nativeRegionFeature));
		// Keeps this instance reachable until the native pointer has been used, so it cannot be
		// collected and finalized in the middle of the call.
		GC.KeepAlive((object) this);
		return layoutByID;
	}}

	public override unsafe int LayoutID { get
	{
		this.EnsureObject();
		var int1 = Module1.bxoo((LayoutRegion2dFeature*) this.GetNativeFeature());
		GC.KeepAlive((object) this);
		return int1;
	}}

	public override unsafe ColorItem RegionColor {
		get {
			this.EnsureObject();
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null;
			// The cast requires Layout to be a LayoutClass; the number read from its native layout
			// is then looked up in the document's color table.
			var int1 = Module1.bxoe(((LayoutClass) this.Layout).GetNativeLayout());
			var colorByNumber = this.doc.Colors.GetColorByNumber(int1);
			GC.KeepAlive((object) this);
			return colorByNumber;
		}
		set {
			this.EnsureObject();
			// Null is rejected for every shape type, including temporary ones where nothing is
			// stored.
			if (null == value) throw new ArgumentNullException();
			var number = value.Number;
			// The write goes to the layout, so the new color applies to the layout itself, not
			// only to this shape.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) this.Layout.RegionColor = value;
		}
	}

	public override unsafe LinetypeItem RegionLinetype {
		get {
			this.EnsureObject();
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null;
			var int1 = Module1.bxof(((LayoutClass) this.Layout).GetNativeLayout());
			var linetypeByNumber = this.Document.Linetypes.GetLinetypeByNumber(int1);
			GC.KeepAlive((object) this);
			return linetypeByNumber;
		}
		set {
			this.EnsureObject();
			if (null == value) throw new ArgumentNullException();
			// Temporary shapes take the first branch, which stores nothing.
			switch (this.shapeClassType) {
			case IShapeClassAdaptor.ShapeClassType.Temporary: {
				short number = (short) value.Number;
				break;
			}
			default: {
				this.Layout.RegionLinetype = value;
				break;
			}
			}
			GC.KeepAlive((object) this);
		}
	}

	public override unsafe LinewidthItem RegionLinewidth {
		get {
			this.EnsureObject();
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null;
			var int1 = Module1.bxog(((LayoutClass) this.Layout).GetNativeLayout());
			var linewidthByNumber = this.Document.Linewidths.GetLinewidthByNumber(int1);
			GC.KeepAlive((object) this);
			return linewidthByNumber;
		}
		set {
			this.EnsureObject();
			if (null == value) throw new ArgumentNullException();
			short number = (short) value.Number;
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) this.Layout.RegionLinewidth = value;
		}
	}

	public override unsafe int RegionColorNumber { get
	{
		this.EnsureObject();
		// Reads the number directly from this shape's native feature, so unlike RegionColor it
		// also returns a value for temporary shapes.
		var int16 = Module1.bxns(this.GetNativeFeature());
		GC.KeepAlive((object) this);
		return int16;
	}}

	public override unsafe int RegionLinetypeNumber { get
	{
		this.EnsureObject();
		var int16 = Module1.bxnt(this.GetNativeFeature());
		GC.KeepAlive((object) this);
		return int16;
	}}

	public override unsafe int RegionLinewidthNumber { get
	{
		this.EnsureObject();
		var int16 = Module1.bxnu(this.GetNativeFeature());
		GC.KeepAlive((object) this);
		return int16;
	}}
}
