namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>Geometric calculations.</summary>
    public abstract class Geometry
    {
    }
}
