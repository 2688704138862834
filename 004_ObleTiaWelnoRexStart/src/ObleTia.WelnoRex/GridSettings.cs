namespace ObleTia.WelnoRex
{
    /// <summary>The grid settings of a drawing.</summary>
    public abstract class GridSettings
    {
    }
}
