namespace ObleTia.WelnoRex
{
    /// <summary>The open documents.</summary>
    public abstract class DocumentCollection
    {
    }
}
