// Stand-in for the native CAD core of ObleTia WelnoRex: the settings records. The program's JW_CAD
// converter settings (one record for the program).
internal class CoreJwSetting : CoreRecord
{
    internal static readonly CoreJwSetting Program = new CoreJwSetting();

    internal bool ZeroLayerGroupOfScale1ToPaper, CopyTemplateSettingsMode, PriorityNotConvertPartdrawinglayoutToBlock, BasePointCenter;
}
