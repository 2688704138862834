namespace ObleTia.WelnoRex.UI
{
    /// <summary>The search bar.</summary>
    public abstract class SearchBar : DockingBar
    {
    }
}
