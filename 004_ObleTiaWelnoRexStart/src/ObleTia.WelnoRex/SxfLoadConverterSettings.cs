namespace ObleTia.WelnoRex
{
    /// <summary>Settings for reading SXF files.</summary>
    public abstract class SxfLoadConverterSettings
    {
    }
}
