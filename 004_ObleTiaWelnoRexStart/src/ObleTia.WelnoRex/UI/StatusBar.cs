namespace ObleTia.WelnoRex.UI
{
    /// <summary>The status bar.</summary>
    public abstract class StatusBar
    {
    }
}
