namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension text horizontal position.</summary>
    public enum DimensionTextHorizontalPosition
    {
    }
}
