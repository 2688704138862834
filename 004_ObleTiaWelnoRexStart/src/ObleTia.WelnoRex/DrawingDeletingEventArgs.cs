/*
 * Carries the document and the drawing being removed to DrawingDeletingEventHandler subscribers.
 * Both are set once in the constructor.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A drawing is being removed.</summary>
    public class DrawingDeletingEventArgs : System.EventArgs
    {
        public DrawingDeletingEventArgs(Document document, Drawing drawing)
        {
            Document = document;
            Drawing = drawing;
        }

        public Document Document { get; }

        public Drawing Drawing { get; }
    }
}
