namespace ObleTia.WelnoRex
{
    /// <summary>Settings for writing DXF files.</summary>
    public abstract class DxfSaveConverterSettings
    {
    }
}
