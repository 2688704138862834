namespace ObleTia.WelnoRex
{
    /// <summary>How a JW_CAD file is read.</summary>
    public abstract class JwLoadConverterSettings
    {
        public abstract bool ZeroLayerGroupOfScale1ToPaper { get; set; }

        public abstract bool CopyTemplateSettingsMode { get; set; }
    }
}
