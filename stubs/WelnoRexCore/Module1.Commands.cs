// Stand-in for the native CAD core of ObleTia WelnoRex: the command functions the managed code calls as
// Module1.xxxx (obfuscated names; the meaning, read off the callers, is in the comment above each).
// They act on the command records of CoreRecords.Commands.cs.
using System.Collections.Generic;
using DJ2Command;
using ObleTia.WelnoRex.Command;

internal partial class Module1
{
    private static unsafe CoreCommand Command(CommandBase* command)
    {
        return CoreRecord.Of<CoreCommand>(command);
    }

    // DrawShapeRubberBand(command, feature): the command's rubber band shows the feature
    internal static unsafe void bjgl(CommandBase* command, Feature2dBase* feature)
    {
        Command(command).RubberBands.Add(CoreRecord.Of<CoreFeature>(feature));
    }

    // GetParameterItem(command, id): null when the command has no item of that id
    internal static unsafe ParameterItemBase* bjfo(CommandBase* command, int id)
    {
        CoreParameter item = Command(command).Items.Find(p => p.Id == id);
        return item == null ? null : item.Ptr<ParameterItemBase>();
    }

    // GetParameterIndex(command, id): the index of the group that holds the item, -1 when none does
    internal static unsafe int bjfq(CommandBase* command, int id)
    {
        return Command(command).Groups.FindIndex(g => g.Exists(p => p.Id == id));
    }

    // SetValueSaveMode(item, mode)
    internal static unsafe void bsjk(ParameterItemBase* item, ParameterValueSaveMode mode)
    {
        CoreRecord.Of<CoreParameter>(item).SaveMode = (int)mode;
    }

    // Copy(item): a new item with the same id, type and values
    internal static unsafe ParameterItemBase* bsjh(ParameterItemBase* item)
    {
        CoreParameter p = CoreRecord.Of<CoreParameter>(item);
        return new CoreParameter { Id = p.Id, Type = p.Type, SaveMode = p.SaveMode, Value = p.Value }.Ptr<ParameterItemBase>();
    }
}
