/*
 * Gives the native drawing document of the document this adaptor wraps.
 */
namespace VallaTra
{
    internal abstract partial class DrawingAdaptorBase
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc.GetNativeDrawDocument();
        }
    }
}
