namespace ObleTia.WelnoRex
{
    /// <summary>The pattern of a pattern hatch.</summary>
    public enum HatchPatternType
    {
    }
}
