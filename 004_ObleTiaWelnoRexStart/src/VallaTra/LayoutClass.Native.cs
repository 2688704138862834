/*
 * Reads a layout's name from its native layout, after a liveness check. It reaches the native
 * document through the document of the layout's drawing.
 */
namespace VallaTra {
internal partial class LayoutClass {

public override string Name {
get {
this.EnsureObject();
string ret;
unsafe {
ret = NativeMethods.GetLayoutName(this.GetNativeLayout());
}
return ret;
}
}

public unsafe Draw2dDocument* GetNativeDrawDocument() {
// The cast throws InvalidCastException if the drawing's document is not a DocumentClass.
return ((DocumentClass)this.drawing.Document).GetNativeDrawDocument();
}
}
}
