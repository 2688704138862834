namespace ObleTia.WelnoRex
{
    /// <summary>A part drawing.</summary>
    public abstract class Part : Drawing
    {
    }
}
