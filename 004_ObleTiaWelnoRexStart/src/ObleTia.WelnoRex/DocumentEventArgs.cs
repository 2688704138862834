namespace ObleTia.WelnoRex
{
    /// <summary>A document was opened, created or activated.</summary>
    public class DocumentEventArgs : System.EventArgs
    {
        public DocumentEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; }
    }
}
