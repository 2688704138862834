/*
 * Carries the document and the changed layout to LayoutChangedEventHandler subscribers, fixed at
 * construction.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A layout changed.</summary>
    public class LayoutChangedEventArgs : System.EventArgs
    {
        public LayoutChangedEventArgs(Document document, Layout layout)
        {
            Document = document;
            Layout = layout;
        }

        public Document Document { get; }

        public Layout Layout { get; }
    }
}
