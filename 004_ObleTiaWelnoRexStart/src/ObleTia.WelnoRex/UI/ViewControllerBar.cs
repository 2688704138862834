namespace ObleTia.WelnoRex.UI
{
    /// <summary>The view controller bar.</summary>
    public abstract class ViewControllerBar : DockingBar
    {
    }
}
