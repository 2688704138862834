/*
 * Gives its document's native drawing document, or null when there is no document.
 */
namespace VallaTra
{
    internal partial class ColorItemCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return doc == null ? null : doc.GetNativeDrawDocument();
        }
    }
}
