namespace ObleTia.WelnoRex
{
    /// <summary>Creates shapes.</summary>
    public abstract class ShapeFactory
    {
    }
}
