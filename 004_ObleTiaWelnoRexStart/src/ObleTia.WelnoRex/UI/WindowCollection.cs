namespace ObleTia.WelnoRex.UI
{
    /// <summary>The program's windows.</summary>
    public abstract class WindowCollection
    {
    }
}
