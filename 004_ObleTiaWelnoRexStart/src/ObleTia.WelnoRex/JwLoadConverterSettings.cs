namespace ObleTia.WelnoRex
{
    /// <summary>Settings for reading JW files.</summary>
    public abstract class JwLoadConverterSettings
    {
    }
}
