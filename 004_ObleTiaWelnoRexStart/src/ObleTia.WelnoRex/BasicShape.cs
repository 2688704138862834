namespace ObleTia.WelnoRex
{
    /// <summary>A basic shape: the kinds drawn in the basic shape settings (lines, arcs, texts and the like).</summary>
    public abstract class BasicShape : Shape
    {
    }
}
