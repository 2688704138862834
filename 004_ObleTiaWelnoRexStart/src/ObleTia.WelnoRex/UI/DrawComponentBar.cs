namespace ObleTia.WelnoRex.UI
{
    /// <summary>The draw component bar.</summary>
    public abstract class DrawComponentBar
    {
    }
}
