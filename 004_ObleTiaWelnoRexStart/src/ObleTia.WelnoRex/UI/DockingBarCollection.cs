namespace ObleTia.WelnoRex.UI
{
    /// <summary>The docking bars.</summary>
    public abstract class DockingBarCollection
    {
    }
}
