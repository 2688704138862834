// Stand-in for the native CAD core of ObleTia WelnoRex: the settings functions the managed code calls
// as Module1.xxxx (obfuscated names; the meaning, read off the callers, is in the comment above each).
// They read and write the records of CoreSettings.cs.
using ObleTia.WelnoRex.Start.Active;

internal partial class Module1
{
    private static unsafe CoreJwSetting Jw(JWSetting* setting)
    {
        return CoreRecord.Of<CoreJwSetting>(setting);
    }

    // JW load: ZeroLayerGroupOfScale1ToPaper get, set; CopyTemplateSettingsMode get, set
    internal static unsafe int ccdj(JWSetting* setting) => Jw(setting).ZeroLayerGroupOfScale1ToPaper ? 1 : 0;
    internal static unsafe void ccdi(JWSetting* setting, int value) => Jw(setting).ZeroLayerGroupOfScale1ToPaper = value != 0;
    internal static unsafe int cacy(JWSetting* setting) => Jw(setting).CopyTemplateSettingsMode ? 1 : 0;
    internal static unsafe void ccdk(JWSetting* setting, int value) => Jw(setting).CopyTemplateSettingsMode = value != 0;

    // JW save: PriorityNotConvertPartdrawinglayoutToBlock get, set; BasePointCenter get, set
    internal static unsafe int ccdm(JWSetting* setting) => Jw(setting).PriorityNotConvertPartdrawinglayoutToBlock ? 1 : 0;
    internal static unsafe void ccdl(JWSetting* setting, int value) => Jw(setting).PriorityNotConvertPartdrawinglayoutToBlock = value != 0;
    internal static unsafe int ccdo(JWSetting* setting) => Jw(setting).BasePointCenter ? 1 : 0;
    internal static unsafe void ccdn(JWSetting* setting, int value) => Jw(setting).BasePointCenter = value != 0;
}
