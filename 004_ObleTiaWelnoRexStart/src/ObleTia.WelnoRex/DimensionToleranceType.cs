namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension tolerance type.</summary>
    public enum DimensionToleranceType
    {
    }
}
