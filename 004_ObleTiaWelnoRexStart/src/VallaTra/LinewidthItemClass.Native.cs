/*
 * Reaches the native draw document through the owning linewidth collection.
 */
namespace VallaTra
{
    partial class LinewidthItemClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return linewidths.GetNativeDrawDocument();
        }
    }
}
