/*
 * Carries the document and the changed drawing to DrawingChangedEventHandler subscribers. Both are
 * fixed in the constructor.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A drawing changed.</summary>
    public class DrawingChangedEventArgs : System.EventArgs
    {
        public DrawingChangedEventArgs(Document document, Drawing drawing)
        {
            Document = document;
            Drawing = drawing;
        }

        public Document Document { get; }

        public Drawing Drawing { get; }
    }
}
