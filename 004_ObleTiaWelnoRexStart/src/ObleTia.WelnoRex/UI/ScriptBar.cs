namespace ObleTia.WelnoRex.UI
{
    /// <summary>The script bar.</summary>
    public abstract class ScriptBar : DockingBar
    {
    }
}
