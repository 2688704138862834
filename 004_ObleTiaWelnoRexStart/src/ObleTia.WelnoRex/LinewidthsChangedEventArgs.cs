namespace ObleTia.WelnoRex
{
    /// <summary>The linewidth table of a document changed.</summary>
    public class LinewidthsChangedEventArgs : System.EventArgs
    {
        public LinewidthsChangedEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
