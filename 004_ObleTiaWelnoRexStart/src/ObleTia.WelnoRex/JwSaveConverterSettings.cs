namespace ObleTia.WelnoRex
{
    /// <summary>Settings for writing JW files.</summary>
    public abstract class JwSaveConverterSettings
    {
    }
}
