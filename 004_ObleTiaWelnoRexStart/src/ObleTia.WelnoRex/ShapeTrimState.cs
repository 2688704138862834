namespace ObleTia.WelnoRex
{
    /// <summary>What a chamfer did to a shape.</summary>
    public enum ShapeTrimState
    {
        Unspecified,
        Trimmed,
        NotTrimmed
    }
}
