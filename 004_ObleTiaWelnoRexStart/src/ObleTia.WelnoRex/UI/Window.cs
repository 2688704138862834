namespace ObleTia.WelnoRex.UI
{
    /// <summary>The program's window, with its tabs.</summary>
    public abstract class Window
    {
        public abstract TabView ActiveTabView { get; }
    }
}
