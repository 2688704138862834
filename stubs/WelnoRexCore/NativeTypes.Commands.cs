// Stand-in for the native CAD core of ObleTia WelnoRex: the native types of commands, selection and the
// main frame's bars, opaque as the managed code sees them. A pointer to one is the handle of a record of
// CoreRecords.Commands.cs; the instance methods that the managed files call on them lead to Module1.
using System.Runtime.CompilerServices;

namespace DJ2Command
{
    // One value under two spellings: None/STD_PARAM_CURRENT_COORD.
    internal enum CommandParameterType
    {
        None = 0,
        STD_PARAM_CURRENT_COORD = None,
        Point,
        PointList,
        Length,
        Angle,
        Double,
        Integer,
        Scale,
        Text,
        List,
        Shape,
        ShapeGroup,
        Multiple,
        MasterDrawComponent,
        ShapeList,
        ShapeMultiList
    }

    [NativeCppClass]
    internal unsafe struct CommandBase
    {
        public ParameterItemBase* GetParameterItem(int id)
        {
            fixed (CommandBase* p = &this)
            {
                return global::Module1.bjfo(p, id);
            }
        }

        public int GetParameterIndex(int id)
        {
            fixed (CommandBase* p = &this)
            {
                return global::Module1.bjfq(p, id);
            }
        }
    }

    [NativeCppClass]
    internal unsafe struct ParameterItemBase
    {
        public void SetValueSaveMode(ObleTia.WelnoRex.Command.ParameterValueSaveMode mode)
        {
            fixed (ParameterItemBase* p = &this)
            {
                global::Module1.bsjk(p, mode);
            }
        }

        public ParameterItemBase* Copy()
        {
            fixed (ParameterItemBase* p = &this)
            {
                return global::Module1.bsjh(p);
            }
        }
    }
}

namespace MFCMIFC80
{
    internal enum FeatureSelectShapeMode
    {
        SELECT_SHAPE_USE_POINT,
        SELECT_SHAPE_USE_REGION,
        SELECT_SHAPE_USE_SELECT,
        SELECT_SHAPE_SELECT_ALL,
        SELECT_SHAPE_USE_SPACE
    }

    // Its first int is the FeatureSelectShapeMode of the group.
    [NativeCppClass]
    internal struct SelectionGroup
    {
    }

    [NativeCppClass]
    internal struct SelectionManager
    {
    }
}

[NativeCppClass]
internal struct CRuntimeClass
{
}

[NativeCppClass]
internal struct CObject
{
}

[NativeCppClass]
internal struct CWnd
{
}

[NativeCppClass]
internal struct CMainFrame
{
}

[NativeCppClass]
internal struct CBCGPDockingControlBar
{
}

[NativeCppClass]
internal struct SystemEnvironment
{
}
