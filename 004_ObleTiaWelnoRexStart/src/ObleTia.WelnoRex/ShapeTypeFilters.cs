namespace ObleTia.WelnoRex
{
    /// <summary>The kinds of shapes a search takes, as flags.</summary>
    [System.Flags]
    public enum ShapeTypeFilters
    {
        None = 0,
        All = 268365183
    }
}
