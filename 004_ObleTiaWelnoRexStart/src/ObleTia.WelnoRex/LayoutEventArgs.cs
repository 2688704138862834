/*
 * Carries the document and the added layout to LayoutEventHandler subscribers, fixed at
 * construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layout was added.</summary>
    public class LayoutEventArgs : System.EventArgs
    {
        public LayoutEventArgs(Document document, Layout layout)
        {
            Document = document;
            Layout = layout;
        }

        public Document Document { get; }

        public Layout Layout { get; }
    }
}
