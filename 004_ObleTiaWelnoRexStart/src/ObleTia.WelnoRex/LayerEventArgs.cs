/*
 * Carries the document and the added layer to LayerEventHandler subscribers, fixed at
 * construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layer was added.</summary>
    public class LayerEventArgs : System.EventArgs
    {
        public LayerEventArgs(Document document, Layer layer)
        {
            Document = document;
            Layer = layer;
        }

        public Document Document { get; }

        public Layer Layer { get; }
    }
}
