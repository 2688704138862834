namespace ObleTia.WelnoRex
{
    /// <summary>Settings for writing SXF files.</summary>
    public abstract class SxfSaveConverterSettings
    {
    }
}
