namespace ObleTia.WelnoRex
{
    /// <summary>Whether a chamfer trims the shapes to the chamfer line.</summary>
    public enum TrimMode
    {
        Trim,
        NoTrim
    }
}
