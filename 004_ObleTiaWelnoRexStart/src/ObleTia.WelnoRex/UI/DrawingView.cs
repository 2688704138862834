namespace ObleTia.WelnoRex.UI
{
    /// <summary>A tab that shows a drawing.</summary>
    public abstract class DrawingView : TabView
    {
        public abstract Drawing Drawing { get; }
    }
}
