// Stand-in for the native CAD core of ObleTia WelnoRex: the settings functions the managed code calls
// as NativeMethods.ReadableName. They act on the records of CoreSettings.cs.
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    // The program's JW_CAD converter settings.
    internal static unsafe JWSetting* GetJwSetting()
    {
        return CoreJwSetting.Program.Ptr<JWSetting>();
    }
}
