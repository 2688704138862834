namespace ObleTia.WelnoRex.UI
{
    /// <summary>A tab of the program's window.</summary>
    public abstract class TabView
    {
        public abstract TabViewType TabViewType { get; }
    }
}
