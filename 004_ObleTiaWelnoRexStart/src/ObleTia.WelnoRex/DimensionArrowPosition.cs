namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension arrow position.</summary>
    public enum DimensionArrowPosition
    {
    }
}
