namespace ObleTia.WelnoRex.UI
{
    /// <summary>The command bar.</summary>
    public abstract class CommandBar : DockingBar
    {
    }
}
