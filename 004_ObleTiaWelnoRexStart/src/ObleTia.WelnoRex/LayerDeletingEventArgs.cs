/*
 * Carries the document and the layer being removed to LayerDeletingEventHandler subscribers, fixed
 * at construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layer is being removed.</summary>
    public class LayerDeletingEventArgs : System.EventArgs
    {
        public LayerDeletingEventArgs(Document document, Layer layer)
        {
            Document = document;
            Layer = layer;
        }

        public Document Document { get; }

        public Layer Layer { get; }
    }
}
