/*
 * Wraps one native drawing layout, found by its owning drawing and a layout id, as a managed
 * Layout. Each member first calls EnsureObject, then looks up the native layout by id again and
 * calls NativeMethods to read or change it. Setters check their arguments first and turn a zero
 * native return into InvalidOperationException. Colours, linetypes and linewidths are read as
 * numbers and mapped to items through the owning document. ClearObject detaches the wrapper, and
 * every later access then throws ObjectDisposedException.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
namespace VallaTra {
internal partial class LayoutClass : Layout {

/// <summary>
/// Owning drawing; it becomes null after ClearObject, and EnsureObject treats a null value as
/// disposed.
/// </summary>
protected Drawing drawing;
/// <summary>
/// Key used to look up the native layout on each call, so no native pointer is held between calls.
/// </summary>
protected int layoutId;
/// <summary>
/// Lazily created region wrapper, built on the first read of Region and reused after that.
/// </summary>
protected RegionShapeClass regionShape;

public LayoutClass(Drawing drawing, int layoutId) {
this.drawing = drawing;
this.layoutId = layoutId;
}

public override int ID {
get {
this.EnsureObject();
return this.layoutId;
}
}

public override Document Document {
get {
this.EnsureObject();
Document ret = this.drawing.Document;
GC.KeepAlive(this);
return ret;
}
}

public override int Index {
get {
this.EnsureObject();
int ret;
unsafe {
ret = NativeMethods.GetLayoutIndex(this.GetNativeDrawDocument(), this.layoutId);
}
// Keeps this wrapper reachable until the native call that used its pointers has returned.
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
// The layout count comes from the parent drawing, so the valid range is positions among that
// drawing's layouts.
int drwId = NativeMethods.GetLayoutParentDrawingId(this.GetNativeLayout());
DrawingFeatureBase* drwFeat = NativeMethods.GetDrawingFeature(doc, drwId);
if (drwFeat == null) {
throw new InvalidOperationException();
}
// Only 0 up to count minus 1 is accepted; with 3 layouts, 0 to 2 move the layout and 3 or -1 throw
// ArgumentOutOfRangeException.
if (value >= 0 && value < NativeMethods.GetLayoutCount(drwFeat)) {
if (NativeMethods.MoveLayout(doc, this.layoutId, value, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
else {
throw new ArgumentOutOfRangeException();
}
}
}
}

public override double ScaleX {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleX(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
// Rejects zero, negative and tiny values; for example 0 or -2 throw, while 1e-10 passes.
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// SetLayoutScale takes the full scale set, so the other current values are read back and passed
// unchanged; setting ScaleX to 0.5 stores numerator 0.5 over denominator 1.
if (NativeMethods.SetLayoutScale(doc, id, value, 1d, NativeMethods.GetLayoutEnableScaleY(layout), NativeMethods.GetLayoutScaleYNumerator(layout), NativeMethods.GetLayoutScaleYDenominator(layout), 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double ScaleY {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleY(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// Sets the Y ratio to value over 1 and keeps the X ratio and the EnableScaleY flag as they are.
if (NativeMethods.SetLayoutScale(doc, id, NativeMethods.GetLayoutScaleXNumerator(layout), NativeMethods.GetLayoutScaleXDenominator(layout), NativeMethods.GetLayoutEnableScaleY(layout), value, 1d, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double ScaleXDenominator {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleXDenominator(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// Only the X denominator changes; with numerator 1 and a new denominator 50 the X scale becomes
// 1/50.
if (NativeMethods.SetLayoutScale(doc, id, NativeMethods.GetLayoutScaleXNumerator(layout), value, NativeMethods.GetLayoutEnableScaleY(layout), NativeMethods.GetLayoutScaleYNumerator(layout), NativeMethods.GetLayoutScaleYDenominator(layout), 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double ScaleXNumerator {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleXNumerator(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// Only the X numerator changes; the current denominator is kept.
if (NativeMethods.SetLayoutScale(doc, id, value, NativeMethods.GetLayoutScaleXDenominator(layout), NativeMethods.GetLayoutEnableScaleY(layout), NativeMethods.GetLayoutScaleYNumerator(layout), NativeMethods.GetLayoutScaleYDenominator(layout), 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double ScaleYDenominator {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleYDenominator(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// Only the Y denominator changes; the X pair, the flag and the Y numerator are passed back as
// read.
if (NativeMethods.SetLayoutScale(doc, id, NativeMethods.GetLayoutScaleXNumerator(layout), NativeMethods.GetLayoutScaleXDenominator(layout), NativeMethods.GetLayoutEnableScaleY(layout), NativeMethods.GetLayoutScaleYNumerator(layout), value, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double ScaleYNumerator {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutScaleYNumerator(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(value);
if (value < 1e-10) {
throw new ArgumentException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// Only the Y numerator changes; the Y denominator and all other values are kept.
if (NativeMethods.SetLayoutScale(doc, id, NativeMethods.GetLayoutScaleXNumerator(layout), NativeMethods.GetLayoutScaleXDenominator(layout), NativeMethods.GetLayoutEnableScaleY(layout), value, NativeMethods.GetLayoutScaleYDenominator(layout), 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override bool EnableScaleY {
[return: MarshalAs(UnmanagedType.U1)]
get {
this.EnsureObject();
bool ret;
unsafe {
int b;
if (NativeMethods.GetLayoutEnableScaleY(this.GetNativeLayout()) == 0) {
b = 0;
}
else {
b = 1;
}
ret = b != 0;
}
GC.KeepAlive(this);
return ret;
}
[param: MarshalAs(UnmanagedType.U1)]
set {
this.EnsureObject();
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = this.layoutId;
// The flag is passed as 1 or 0 together with the current numerators and denominators, so switching
// it leaves both ratios unchanged.
if (NativeMethods.SetLayoutScale(doc, id, NativeMethods.GetLayoutScaleXNumerator(layout), NativeMethods.GetLayoutScaleXDenominator(layout), (value) ? 1 : 0, NativeMethods.GetLayoutScaleYNumerator(layout), NativeMethods.GetLayoutScaleYDenominator(layout), 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override double Angle {
get {
this.EnsureObject();
double ret;
unsafe {
ret = NativeMethods.GetLayoutAngle(this.GetNativeLayout());
}
GC.KeepAlive(this);
return ret;
}
set {
this.EnsureObject();
// The angle only has to be finite; no range check is made here.
ApiUtility.EnsureFiniteValue(value);
unsafe {
if (NativeMethods.SetLayoutAngle(this.GetNativeDrawDocument(), this.layoutId, value, 1) == 0) {
throw new InvalidOperationException();
}
}
GC.KeepAlive(this);
}
}

public override Drawing Drawing {
get {
this.EnsureObject();
unsafe {
this.GetNativeDrawDocument();
int id = NativeMethods.GetLayoutDrawingId(this.GetNativeLayout());
// The id is resolved through the owning document, so Document must be a DocumentClass or the cast
// throws.
Drawing ret = ((DocumentClass)this.Document).GetDrawingByID(id);
GC.KeepAlive(this);
return ret;
}
}
}

public override Drawing ParentDrawing {
get {
this.EnsureObject();
unsafe {
this.GetNativeDrawDocument();
// Same lookup as Drawing, but it uses the id of the drawing that contains this layout.
int id = NativeMethods.GetLayoutParentDrawingId(this.GetNativeLayout());
Drawing ret = ((DocumentClass)this.Document).GetDrawingByID(id);
GC.KeepAlive(this);
return ret;
}
}
}

public override bool IsCurrent {
[return: MarshalAs(UnmanagedType.U1)]
get {
this.EnsureObject();
bool ret;
unsafe {
PartDrawingLayout* current = NativeMethods.GetCurrentLayout(this.GetNativeDrawDocument());
// A layout is current when the native layout found by id is the same pointer that the document
// reports as current.
ret = this.GetNativeLayout() == current;
}
return ret;
}
}

public override RegionShape Region {
get {
this.EnsureObject();
unsafe {
if (this.regionShape == default) {
RegionShapeClass rs = (RegionShapeClass)ShapeClass.CreateShape(FeatureType.Region);
// A failed creation returns null without caching anything, so a later read tries again.
if (rs == null) {
GC.KeepAlive(this);
return null;
}
((IShapeClassAdaptor)rs).SetLayoutRegionShape((DocumentClass)this.drawing.Document, this);
this.regionShape = rs;
}
}
return this.regionShape;
}
set {
this.EnsureObject();
unsafe {
if (value == null) {
throw new ArgumentNullException();
}
// A region with no shapes is rejected before any native call.
if (value.Shapes.Count == 0) {
throw new ArgumentException();
}
IShapeClassAdaptor.ShapeClassType type = ((IShapeClassAdaptor)value).GetClassType();
// Only document-backed or temporary shapes have a native region feature that can be passed on; any
// other class type falls through to ArgumentException.
switch (type) {
case IShapeClassAdaptor.ShapeClassType.Document:
case IShapeClassAdaptor.ShapeClassType.Temporary:
Region2dFeature* native = (Region2dFeature*)((IShapeClassAdaptor)value).GetNativeFeature();
NativeMethods.SetLayoutRegion(this.GetNativeDrawDocument(), this.layoutId, native, 1);
GC.KeepAlive(this);
return;
}
throw new ArgumentException();
}
}
}

public override Point2d BasePoint {
get {
this.EnsureObject();
unsafe {
NativePoint2d* p = NativeMethods.GetLayoutBasePoint(this.GetNativeLayout());
// The coordinates are copied into a new Point2d, so the result holds the values read at this
// moment.
Point2d pt = new Point2d(NativeMethods.GetPointX(p), NativeMethods.GetPointY(p));
GC.KeepAlive(this);
return pt;
}
}
}

public override Point2d PlacementPoint {
get {
this.EnsureObject();
unsafe {
NativePoint2d* p = NativeMethods.GetLayoutPlacementPoint(this.GetNativeLayout());
Point2d pt = new Point2d(NativeMethods.GetPointX(p), NativeMethods.GetPointY(p));
GC.KeepAlive(this);
return pt;
}
}
}

public override ColorItem RegionColor {
get {
this.EnsureObject();
unsafe {
int col = NativeMethods.GetLayoutRegionColor(this.GetNativeLayout());
// The stored colour number is mapped to an item through the document's colour table.
ColorItem ret = this.Document.Colors.GetColorByNumber(col);
GC.KeepAlive(this);
return ret;
}
}
set {
this.EnsureObject();
if (value == null) {
throw new ArgumentNullException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int tCol = value.Number;
// Only colour numbers 1 to 256 are accepted; 0 or 257 throw ArgumentOutOfRangeException.
if (tCol >= 1 && tCol <= 256) {
if (NativeMethods.SetFeatureColor(doc, NativeMethods.GetLayoutFeatureId(layout), (short)tCol, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
else {
throw new ArgumentOutOfRangeException();
}
}
}
}

public override LinetypeItem RegionLinetype {
get {
this.EnsureObject();
unsafe {
int tLtp = NativeMethods.GetLayoutRegionLinetype(this.GetNativeLayout());
LinetypeItem ret = this.Document.Linetypes.GetLinetypeByNumber(tLtp);
GC.KeepAlive(this);
return ret;
}
}
set {
this.EnsureObject();
if (value == null) {
throw new ArgumentNullException();
}
unsafe {
short tLtp = (short)value.Number;
if (tLtp < 1) {
throw new ArgumentOutOfRangeException();
}
// A linetype from another document is first imported into this one, and the number returned for
// this document is used.
if (value.Document != this.Document) {
Draw2dDocument* doc2 = ((DocumentClass)value.Document).GetNativeDrawDocument();
tLtp = NativeMethods.ImportLinetype(this.GetNativeDrawDocument(), doc2, tLtp);
// An import result of -1 means the linetype could not be brought across.
if (tLtp == -1) {
throw new ArgumentException();
}
}
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
if (NativeMethods.SetFeatureLinetype(doc, NativeMethods.GetLayoutFeatureId(layout), tLtp, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override LinewidthItem RegionLinewidth {
get {
this.EnsureObject();
unsafe {
int tLw = NativeMethods.GetLayoutRegionLinewidth(this.GetNativeLayout());
LinewidthItem ret = this.Document.Linewidths.GetLinewidthByNumber(tLw);
GC.KeepAlive(this);
return ret;
}
}
set {
this.EnsureObject();
if (value == null) {
throw new ArgumentNullException();
}
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int tLw = value.Number;
// Only linewidth numbers 1 to 15 are accepted; 16 throws ArgumentOutOfRangeException.
if (tLw >= 1 && tLw <= 15) {
if (NativeMethods.SetFeatureLinewidth(doc, NativeMethods.GetLayoutFeatureId(layout), (short)tLw, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
else {
throw new ArgumentOutOfRangeException();
}
}
}
}

public override bool RegionVisible {
[return: MarshalAs(UnmanagedType.U1)]
get {
this.EnsureObject();
bool ret;
unsafe {
int b;
if (NativeMethods.GetLayoutRegionVisible(this.GetNativeLayout()) == 0) {
b = 0;
}
else {
b = 1;
}
ret = b != 0;
}
GC.KeepAlive(this);
return ret;
}
[param: MarshalAs(UnmanagedType.U1)]
set {
this.EnsureObject();
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int id = NativeMethods.GetLayoutFeatureId(layout);
if (NativeMethods.SetLayoutRegionVisible(doc, id, (value) ? 1 : 0, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override bool Hide {
[return: MarshalAs(UnmanagedType.U1)]
get {
this.EnsureObject();
bool ret;
unsafe {
int b;
// Hide is the inverse of the native visible flag: a native value of 0 returns true.
if (NativeMethods.GetLayoutVisible(this.GetNativeLayout()) == 0) {
b = 1;
}
else {
b = 0;
}
ret = b != 0;
}
GC.KeepAlive(this);
return ret;
}
[param: MarshalAs(UnmanagedType.U1)]
set {
this.EnsureObject();
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int onOff;
// Writes the inverse, so Hide = true sends 0 to SetLayoutVisible.
if (value == false) {
onOff = 1;
}
else {
onOff = 0;
}
if (NativeMethods.SetLayoutVisible(doc, NativeMethods.GetLayoutFeatureId(layout), onOff, 1) == 0) {
throw new InvalidOperationException();
}
GC.KeepAlive(this);
}
}
}

public override void MoveTo(int index) {
this.EnsureObject();
unsafe {
Draw2dDocument* doc = this.GetNativeDrawDocument();
PartDrawingLayout* layout = this.GetNativeLayout();
int drwId = NativeMethods.GetLayoutParentDrawingId(layout);
DrawingFeatureBase* drwFeat = NativeMethods.GetDrawingFeature(doc, drwId);
if (drwFeat == null) {
throw new ObjectDisposedException("");
}
// Accepts the same range as the Index setter, from 0 to the parent drawing's layout count minus 1.
if (index >= 0 && index < NativeMethods.GetLayoutCount(drwFeat)) {
NativeMethods.MoveLayout(doc, NativeMethods.GetLayoutFeatureId(layout), index, 1);
GC.KeepAlive(this);
}
else {
throw new ArgumentOutOfRangeException();
}
}
}

public override double ConvertLengthWorldToLocal(double length) {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(length);
double ret;
unsafe {
// Each of the four conversion methods checks that its input is finite and then uses the native
// layout's own mapping between world and local values.
ret = NativeMethods.LayoutLengthWorldToLocal(this.GetNativeLayout(), length);
}
GC.KeepAlive(this);
return ret;
}

public override double ConvertLengthLocalToWorld(double length) {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(length);
double ret;
unsafe {
ret = NativeMethods.LayoutLengthLocalToWorld(this.GetNativeLayout(), length);
}
GC.KeepAlive(this);
return ret;
}

public override double ConvertAngleWorldToLocal(double angle) {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(angle);
double ret;
unsafe {
ret = NativeMethods.LayoutAngleWorldToLocal(this.GetNativeLayout(), angle);
}
GC.KeepAlive(this);
return ret;
}

public override double ConvertAngleLocalToWorld(double angle) {
this.EnsureObject();
ApiUtility.EnsureFiniteValue(angle);
double ret;
unsafe {
ret = NativeMethods.LayoutAngleLocalToWorld(this.GetNativeLayout(), angle);
}
GC.KeepAlive(this);
return ret;
}

public unsafe PartDrawingLayout* GetNativeLayout() {
Draw2dDocument* doc = this.GetNativeDrawDocument();
if (doc == null) {
return null;
}
// The layout is looked up by id on every call, so a layout deleted in native code is reported as
// null here.
PartDrawingLayout* ret = NativeMethods.GetPartDrawingLayout(doc, this.layoutId);
GC.KeepAlive(this);
return ret;
}

public unsafe void EnsureObject() {
Drawing owner = this.drawing;
// Checks run in order: detached wrapper, then owning drawing, then whether the native layout can
// still be found; each failure throws ObjectDisposedException.
if (owner == default(Drawing)) {
throw new ObjectDisposedException("");
}
((IDrawingClassAdaptor)owner).EnsureObject();
if (this.GetNativeLayout() == null) {
throw new ObjectDisposedException("");
}
}

public void ClearObject() {
// Only the owner link is cleared; the id and the cached region stay, but EnsureObject rejects any
// further use.
this.drawing = default;
}
}
}
