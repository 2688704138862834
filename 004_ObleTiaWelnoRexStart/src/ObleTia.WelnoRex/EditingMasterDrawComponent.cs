namespace ObleTia.WelnoRex
{
    /// <summary>The drawing of a master draw component while it is edited.</summary>
    public abstract class EditingMasterDrawComponent : Drawing
    {
        public abstract MasterDrawComponent MasterDrawComponent { get; }
    }
}
