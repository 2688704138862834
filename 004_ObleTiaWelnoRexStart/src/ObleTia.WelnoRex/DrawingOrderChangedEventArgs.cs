namespace ObleTia.WelnoRex
{
    /// <summary>The order of the drawings changed.</summary>
    public class DrawingOrderChangedEventArgs : System.EventArgs
    {
        public DrawingOrderChangedEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
