namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension text position angle type.</summary>
    public enum DimensionTextPositionAngleType
    {
    }
}
