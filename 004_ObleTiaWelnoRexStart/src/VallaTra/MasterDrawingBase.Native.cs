/*
 * Returns doc's native draw document; doc must be non-null here.
 */
namespace VallaTra
{
    internal abstract partial class MasterDrawingBase
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc.GetNativeDrawDocument();
        }
    }
}
