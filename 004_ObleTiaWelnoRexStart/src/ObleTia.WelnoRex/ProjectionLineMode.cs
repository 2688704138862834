namespace ObleTia.WelnoRex
{
    /// <summary>Of dimensions: projection line mode.</summary>
    public enum ProjectionLineMode
    {
    }
}
