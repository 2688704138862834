namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: how freely the dimension text is placed.</summary>
    public enum DimensionTextPositionFreeMode
    {
    }
}
