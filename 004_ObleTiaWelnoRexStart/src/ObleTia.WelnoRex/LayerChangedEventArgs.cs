/*
 * Carries the document and the changed layer to LayerChangedEventHandler subscribers, fixed at
 * construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layer changed.</summary>
    public class LayerChangedEventArgs : System.EventArgs
    {
        public LayerChangedEventArgs(Document document, Layer layer)
        {
            Document = document;
            Layer = layer;
        }

        public Document Document { get; }

        public Layer Layer { get; }
    }
}
