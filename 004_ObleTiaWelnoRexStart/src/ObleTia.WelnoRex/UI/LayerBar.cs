namespace ObleTia.WelnoRex.UI
{
    /// <summary>The layer bar.</summary>
    public abstract class LayerBar
    {
    }
}
