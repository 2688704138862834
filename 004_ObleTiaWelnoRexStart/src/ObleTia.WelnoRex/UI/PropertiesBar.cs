namespace ObleTia.WelnoRex.UI
{
    /// <summary>The properties bar.</summary>
    public abstract class PropertiesBar : DockingBar
    {
    }
}
