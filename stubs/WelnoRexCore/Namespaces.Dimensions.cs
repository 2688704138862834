// Stand-in for the native CAD core of ObleTia WelnoRex: the namespaces of its managed wrappers that the
// dimension files name in their using lines (and use none of their types).
namespace ObleTia.WelnoRex.Library.RcLibraryCLR.Native
{
}

namespace ObleTia.WelnoRex.IO
{
}

namespace ObleTia.WelnoRex.Smart
{
}

namespace ObleTia.WelnoRex.Fields
{
}

namespace ObleTia.WelnoRex.SyeEPStruct
{
}

