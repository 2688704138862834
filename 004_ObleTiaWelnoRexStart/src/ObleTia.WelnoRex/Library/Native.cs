namespace ObleTia.WelnoRex.Library
{
    // Named by 003's Scripting.cs in `using static ObleTia.WelnoRex.Library.Native`.
    public static class Native
    {
    }

    // Named by 003's Scripting.cs in `using static ObleTia.WelnoRex.Library.Base`.
    public static class Base
    {
    }
}

namespace ObleTia.WelnoRex.VstaIntegration
{
    // The namespace that eight files of 004 name in their using lines; it holds nothing else.
    internal static class NamespaceInfo
    {
    }
}
