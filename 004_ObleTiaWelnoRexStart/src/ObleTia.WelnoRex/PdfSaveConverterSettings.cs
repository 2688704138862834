namespace ObleTia.WelnoRex
{
    /// <summary>Settings for writing PDF files.</summary>
    public abstract class PdfSaveConverterSettings
    {
    }
}
