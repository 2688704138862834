namespace ObleTia.WelnoRex
{
    /// <summary>Rounds the corner of two shapes.</summary>
    public abstract class ShapeFillet
    {
    }
}
