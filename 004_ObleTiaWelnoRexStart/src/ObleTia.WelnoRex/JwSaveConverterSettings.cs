namespace ObleTia.WelnoRex
{
    /// <summary>How a JW_CAD file is written.</summary>
    public abstract class JwSaveConverterSettings
    {
        public abstract bool PriorityNotConvertPartdrawinglayoutToBlock { get; set; }

        public abstract bool BasePointCenter { get; set; }
    }
}
