/*
 * Exposes a drawing's shapes by index. The count is read from the drawing's native feature on each
 * call, and each element is resolved through the document by its record id rather than wrapped
 * afresh here. Both members first confirm that the drawing is still usable.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The shapes of a drawing.
    internal class ShapeCollectionClass : ShapeCollection
    {
        protected Drawing drawing;

        public ShapeCollectionClass(Drawing drawing)
        {
            this.drawing = drawing;
        }

        public override unsafe int Count
        {
            get
            {
                EnsureObject();
                int num = Module1.GetFeatureCount(((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature());
                // Keeps this collection reachable until the native count has been read.
                GC.KeepAlive(this);
                return num;
            }
        }

        public override unsafe Shape this[int index]
        {
            get
            {
                EnsureObject();
                DrawingFeatureBase* nativeDrawing = ((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature();
                // The count is re-read here, so an index valid before a shape was removed can now
                // throw.
                if (index < 0 || index >= Module1.GetFeatureCount(nativeDrawing))
                {
                    throw new ArgumentOutOfRangeException();
                }
                return ((DocumentClass)drawing.Document).FindShapeByRecordId(NativeMethods.GetFeatureRecordId(nativeDrawing, index));
            }
        }

        protected void EnsureObject()
        {
            if (drawing == null)
            {
                // A null drawing makes the collection unusable; otherwise the drawing's own
                // EnsureObject decides.
                throw new ObjectDisposedException("");
            }
            ((IDrawingClassAdaptor)drawing).EnsureObject();
        }
    }
}
