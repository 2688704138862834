namespace ObleTia.WelnoRex.UI
{
    /// <summary>The drawing bar.</summary>
    public abstract class DrawingBar
    {
    }
}
