namespace ObleTia.WelnoRex
{
    /// <summary>The colour table of a document changed.</summary>
    public class ColorsChangedEventArgs : System.EventArgs
    {
        public ColorsChangedEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
