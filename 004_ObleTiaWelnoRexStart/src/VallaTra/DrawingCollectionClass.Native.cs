/*
 * Removes a drawing by its index from the native drawing document.
 */
using System;

namespace VallaTra
{
    internal partial class DrawingCollectionClass
    {
        public override void RemoveAt(int index)
        {
            unsafe
            {
                this.EnsureObject();
                // An index outside 0 to Count - 1, or any index on an empty collection, throws
                // ArgumentOutOfRangeException.
                if (index >= 0 && index < this.Count)
                {
                    // The position is turned into the drawing's ID, and removal goes by that ID.
                    int drawingId = Module1.bxoi(Module1.byck(this.GetNativeDrawDocument(), index));
                    // A zero result means the native side refused the removal.
                    if (Module1.RemoveDrawing(this.GetNativeDrawDocument(), drawingId, 1) == 0)
                    {
                        throw new InvalidOperationException();
                    }
                    GC.KeepAlive(this);
                    return;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return this.doc.GetNativeDrawDocument();
        }
    }
}
