/*
 * Exposes the owning document's native drawing document pointer.
 */
namespace VallaTra
{
    internal abstract partial class PartDrawingBase
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc.GetNativeDrawDocument();
        }
    }
}
