/*
 * Carries the document and its new current layer to Application.CurrentLayerChanged handlers. Both
 * are set once in the constructor and are read-only.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The current layer of a document changed.</summary>
    public class CurrentLayerChangedEventArgs : System.EventArgs
    {
        public CurrentLayerChangedEventArgs(Document document, Layer newCurrentLayer)
        {
            Document = document;
            NewCurrentLayer = newCurrentLayer;
        }

        public Document Document { get; }

        public Layer NewCurrentLayer { get; }
    }
}
