namespace ObleTia.WelnoRex
{
    /// <summary>The linetype table of a document changed.</summary>
    public class LinetypesChangedEventArgs : System.EventArgs
    {
        public LinetypesChangedEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
