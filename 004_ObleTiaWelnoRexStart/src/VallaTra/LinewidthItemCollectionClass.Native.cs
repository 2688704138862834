/*
 * Returns the document's native draw document, or null without a document.
 */
namespace VallaTra
{
    internal partial class LinewidthItemCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc == null ? null : doc.GetNativeDrawDocument();
        }
    }
}
