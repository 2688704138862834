// Stand-in for the native CAD core of ObleTia WelnoRex: the command, selection, main frame and system
// functions under readable names, as the parameter items (NativeMethods.Xxx) and the classes that join
// the managed commands, selection, bars and add-ins to the core call them.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DJ2Command;
using MFCMIFC80;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    private static readonly List<CoreCommand> commands = new List<CoreCommand>();
    private static readonly ConditionalWeakTable<CoreDocument, CoreSelectionManager> selections = new ConditionalWeakTable<CoreDocument, CoreSelectionManager>();
    private static readonly CoreRecord systemEnvironment = new CoreRuntimeClass { Name = "SystemEnvironment" };

    private static unsafe CoreCommand Command(CommandBase* command)
    {
        return CoreRecord.Of<CoreCommand>(command);
    }

    internal static unsafe void SetParameterValueSaveMode(ParameterItemBase* item, ParameterValueSaveMode mode)
    {
        Module1.bsjk(item, mode);
    }

    internal static unsafe int GetParameterIndex(CommandBase* command, int id)
    {
        return Module1.bjfq(command, id);
    }

    internal static unsafe ParameterItemBase* GetParameterItem(CommandBase* command, int id)
    {
        return Module1.bjfo(command, id);
    }

    internal static unsafe ParameterItemBase* CloneParameterItem(ParameterItemBase* item)
    {
        return Module1.bsjh(item);
    }

    // A new command of the program: null when a command has the unique name already.
    internal static unsafe CommandBase* CreateCommand(string uniqueName, string name, CoreCommandDrawHandler draw)
    {
        if (uniqueName == null || commands.Exists(c => c.UniqueName == uniqueName))
        {
            return null;
        }
        CoreCommand command = new CoreCommand { UniqueName = uniqueName, Name = name, Draw = draw };
        commands.Add(command);
        return command.Ptr<CommandBase>();
    }

    // The view draws the command: what it draws is recorded on the graphics it hands to the command.
    internal static unsafe GraphicManager* RedrawCommand(CommandBase* command)
    {
        GraphicManager* graphics = new CoreGraphics().Ptr<GraphicManager>();
        Command(command).Draw?.Invoke(graphics);
        return graphics;
    }

    internal static unsafe void GraphicsDrawFeature(GraphicManager* graphics, Feature2dBase* feature)
    {
        CoreRecord.Of<CoreGraphics>(graphics).Drawn.Add(CoreRecord.Of<CoreFeature>(feature));
    }

    // AddParameterItem(command, type, groupIndex): the new item's id; it goes to a new group after the others
    // when groupIndex is -1, else -1 when the command has no such group.
    internal static unsafe int AddParameterItem(CommandBase* command, CommandParameterType type, int groupIndex)
    {
        CoreCommand c = Command(command);
        if (groupIndex < -1 || groupIndex >= c.Groups.Count)
        {
            return -1;
        }
        if (groupIndex == -1)
        {
            c.Groups.Add(new List<CoreParameter>());
            groupIndex = c.Groups.Count - 1;
        }
        CoreParameter item = new CoreParameter { Id = c.NextId++, Type = (int)type };
        c.Items.Add(item);
        c.Groups[groupIndex].Add(item);
        return item.Id;
    }

    internal static unsafe int GetParameterItemCount(CommandBase* command)
    {
        return Command(command).Items.Count;
    }

    internal static unsafe int GetParameterItemId(CommandBase* command, int index)
    {
        return Command(command).Items[index].Id;
    }

    internal static unsafe CommandParameterType GetParameterType(ParameterItemBase* item)
    {
        return (CommandParameterType)CoreRecord.Of<CoreParameter>(item).Type;
    }

    internal static unsafe bool IsParameterEmpty(ParameterItemBase* item)
    {
        return CoreRecord.Of<CoreParameter>(item).Value == null;
    }

    internal static unsafe int GetParameterCount(CommandBase* command)
    {
        return Command(command).Groups.Count;
    }

    internal static unsafe int GetCurrentParameterIndex(CommandBase* command)
    {
        return Command(command).CurrentGroup;
    }

    // SetCurrentParameterIndex(command, index): 0 when the command has no such group
    internal static unsafe int SetCurrentParameterIndex(CommandBase* command, int index)
    {
        CoreCommand c = Command(command);
        if (index < 0 || index >= c.Groups.Count)
        {
            return 0;
        }
        c.CurrentGroup = index;
        return 1;
    }

    // The command window shows the group of the index.
    internal static unsafe void UpdateCommandWindow(CommandBase* command, int index)
    {
        Command(command).WindowIndex = index;
    }

    internal static unsafe SelectionManager* DocumentGetSelectionManager(Draw2dDocument* doc)
    {
        return selections.GetValue(Doc(doc), d => new CoreSelectionManager()).Ptr<SelectionManager>();
    }

    // SelectFeatures(manager, features, layoutIds, mode): New drops the groups first; New and Add select the
    // features as one new group, Remove takes them out of every group (a group left empty goes).
    internal static unsafe void SelectFeatures(SelectionManager* manager, Feature2dBase*[] features, int[] layoutIds, ObleTia.WelnoRex.SelectionCombineMode mode)
    {
        CoreSelectionManager m = CoreRecord.Of<CoreSelectionManager>(manager);
        List<CoreFeature> list = new List<CoreFeature>();
        foreach (Feature2dBase* feature in features)
        {
            list.Add(CoreRecord.Of<CoreFeature>(feature));
        }
        if (mode == ObleTia.WelnoRex.SelectionCombineMode.Remove)
        {
            m.Groups.ForEach(g => g.Features.RemoveAll(list.Contains));
            m.Groups.RemoveAll(g => g.Features.Count == 0);
            return;
        }
        if (mode == ObleTia.WelnoRex.SelectionCombineMode.New)
        {
            m.Groups.Clear();
        }
        if (list.Count > 0)
        {
            CoreSelectionGroup group = new CoreSelectionGroup((int)FeatureSelectShapeMode.SELECT_SHAPE_USE_SELECT);
            group.Features.AddRange(list);
            group.Layouts.AddRange(layoutIds);
            m.Groups.Add(group);
        }
    }

    // The main frame's docking bars: their count and ids.
    internal static unsafe int GetDockingBarCount(CMainFrame* frame)
    {
        return CoreRecord.Of<CoreWnd>(frame).Bars.Count;
    }

    internal static unsafe uint GetDockingBarId(CMainFrame* frame, int index)
    {
        return CoreRecord.Of<CoreWnd>(frame).Bars[index].Id;
    }

    // The program's system environment (paths, add-ins) of the running process.
    internal static unsafe SystemEnvironment* GetSystemEnvironment()
    {
        return systemEnvironment.Ptr<SystemEnvironment>();
    }
}
