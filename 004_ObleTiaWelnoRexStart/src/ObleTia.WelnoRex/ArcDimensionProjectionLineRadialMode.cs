namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: arc dimension projection line radial mode.</summary>
    public enum ArcDimensionProjectionLineRadialMode
    {
    }
}
