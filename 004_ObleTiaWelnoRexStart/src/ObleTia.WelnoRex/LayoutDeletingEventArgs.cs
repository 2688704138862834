/*
 * Carries the document and the layout being removed to LayoutDeletingEventHandler subscribers,
 * fixed at construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layout is being removed.</summary>
    public class LayoutDeletingEventArgs : System.EventArgs
    {
        public LayoutDeletingEventArgs(Document document, Layout layout)
        {
            Document = document;
            Layout = layout;
        }

        public Document Document { get; }

        public Layout Layout { get; }
    }
}
