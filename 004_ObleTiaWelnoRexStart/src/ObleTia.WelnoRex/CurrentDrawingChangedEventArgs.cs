/*
 * Carries the document and its new current drawing to Application.CurrentDrawingChanged handlers.
 * Both are set once in the constructor and are read-only.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The current drawing of a document changed.</summary>
    public class CurrentDrawingChangedEventArgs : System.EventArgs
    {
        public CurrentDrawingChangedEventArgs(Document document, Drawing newCurrentDrawing)
        {
            Document = document;
            NewCurrentDrawing = newCurrentDrawing;
        }

        public Document Document { get; }

        public Drawing NewCurrentDrawing { get; }
    }
}
