namespace ObleTia.WelnoRex
{
    /// <summary>A draw group: shapes grouped into one.</summary>
    public abstract class DrawGroupShape : Shape
    {
    }
}
