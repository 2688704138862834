namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension text step type.</summary>
    public enum DimensionTextStepType
    {
    }
}
