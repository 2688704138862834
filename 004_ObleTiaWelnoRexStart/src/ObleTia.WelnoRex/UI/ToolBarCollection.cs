namespace ObleTia.WelnoRex.UI
{
    /// <summary>The program's tool bars.</summary>
    public abstract class ToolBarCollection
    {
    }
}
