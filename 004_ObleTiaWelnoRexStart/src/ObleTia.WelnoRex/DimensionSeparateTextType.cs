namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension separate text type.</summary>
    public enum DimensionSeparateTextType
    {
    }
}
