/*
 * Carries the document and the moved layer to LayerOrderChangedEventHandler subscribers, fixed at
 * construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layer moved in the layer tree.</summary>
    public class LayerOrderChangedEventArgs : System.EventArgs
    {
        public LayerOrderChangedEventArgs(Document document, Layer layer)
        {
            Document = document;
            Layer = layer;
        }

        public Document Document { get; }

        public Layer Layer { get; }
    }
}
