namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: arc symbol position type.</summary>
    public enum ArcSymbolPositionType
    {
    }
}
