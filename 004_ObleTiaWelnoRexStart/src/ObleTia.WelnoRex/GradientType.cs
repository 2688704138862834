namespace ObleTia.WelnoRex
{
    /// <summary>How the colours of a gradient hatch run.</summary>
    public enum GradientType
    {
    }
}
