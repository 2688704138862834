/*
 * Returns the collection document's native draw document, or null when the collection has no
 * document.
 */
namespace VallaTra
{
    internal partial class LinetypeItemCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc == null ? null : doc.GetNativeDrawDocument();
        }
    }
}
