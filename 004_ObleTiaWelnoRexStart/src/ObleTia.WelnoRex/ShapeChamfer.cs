namespace ObleTia.WelnoRex
{
    /// <summary>Chamfers the corner of two shapes.</summary>
    public abstract class ShapeChamfer
    {
    }
}
