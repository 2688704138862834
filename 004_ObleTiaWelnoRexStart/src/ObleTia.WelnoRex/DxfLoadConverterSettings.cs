namespace ObleTia.WelnoRex
{
    /// <summary>Settings for reading DXF files.</summary>
    public abstract class DxfLoadConverterSettings
    {
    }
}
