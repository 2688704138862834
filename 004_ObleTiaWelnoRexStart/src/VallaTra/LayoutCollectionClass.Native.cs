/*
 * Reaches the native drawing document and drawing feature of the drawing these layouts belong to,
 * through casts to the concrete adaptor types.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class LayoutCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return ((DocumentClass)this.drawing.Document).GetNativeDrawDocument();
        }

        public unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            return ((IDrawingClassAdaptor)this.drawing).GetNativeDrawingFeature();
        }
    }
}
