namespace ObleTia.WelnoRex
{
    /// <summary>The order of the layouts of a drawing changed.</summary>
    public class LayoutOrderChangedEventArgs : System.EventArgs
    {
        public LayoutOrderChangedEventArgs(Document document, Drawing drawing)
        {
            Document = document;
            Drawing = drawing;
        }

        public Document Document { get; }

        public Drawing Drawing { get; }
    }
}
