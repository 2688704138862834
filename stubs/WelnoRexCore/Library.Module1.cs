// Stand-in for the native CAD core of ObleTia WelnoRex: the spelling Library.Module1.xxxx of the Module1
// functions (VallaTra's selection, undo and settings classes).
namespace Library
{
    internal class Module1 : global::Module1
    {
    }
}
