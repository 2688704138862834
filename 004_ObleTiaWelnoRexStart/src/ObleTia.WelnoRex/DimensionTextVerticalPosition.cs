namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: dimension text vertical position.</summary>
    public enum DimensionTextVerticalPosition
    {
    }
}
