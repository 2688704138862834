/*
 * Keeps a per-manager registry of macro commands, each with a menu path and an optional unique
 * name, and hands out two kinds of integer IDs: custom command IDs taken from a fixed 1001-value
 * window, and small IDs from 0 to 499 for unique names. Macros without a unique name get no stored
 * ID; their ID is their position among the other unnamed macros, so index-to-ID conversions count
 * through the list each time. Every list is created lazily, so a null list reads as empty. The
 * file also wraps a native command pointer, which guarded members check before use, and builds
 * draw-event arguments that pass single shapes on to the batch drawing method.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.UI;

namespace VallaTra
{
    // Command manager
    internal partial class CommandManagerClass : CommandManager
    {
        // Inner class: マクロコマンド情報
        public class MacroCommandInfo
        {
            // Property: ユニークネーム
            public string uniqueName;
            // Property: コマンド名
            public string[] commandName;
            // Property: マクロ
            public MacroCommandCallback macro;
            // Property: コマンド種別
            public string commandType;
        }

        // Inner class: マクロコマンド・ユニークネーム情報
        public class MacroCommandUniqueNameInfo
        {
            // Property: ID
            public int id;
            // Property: ユニークネーム
            public string uniqueName;
        }

        // field: マクロ・コマンド情報
        protected List<MacroCommandInfo> macroCommands;
        // field: マクロ・コマンド・ユニークネーム情報
        protected List<MacroCommandUniqueNameInfo> uniqeNameInfo;
        // field: カスタムコマンドID
        protected SortedList<int, int> customCommandIDs;
        // field: コマンド
        protected CommandCollectionClass commands;

        // Contructor
        public CommandManagerClass() : base()
        {
        }

        // Properties
        // Property: Commands
        public override ObleTia.WelnoRex.Command.CommandCollection Commands
        {
            get
            {
                // EnsureObject runs before the cache check, so a disposed manager throws even if
                // the collection already exists; otherwise one collection is built, bound to this
                // manager, and reused.
                EnsureObject();
                if (commands == null)
                {
                    commands = new CommandCollectionClass(this);
                }
                return commands;
            }
        }

        // Methods
        // Method: AddMacroCommand with parent menus and unique name
        public override void AddMacroCommand(string uniqueName, string[] parentMenus,
                                            string commandName, MacroCommandCallback macro)
        {
            // Checks run in order: disposal, then a null macro, then a null command name, then
            // each parent menu being non-empty. Nothing is stored until all of them pass, so a
            // call that throws leaves both lists unchanged.
            EnsureObject();
            if (macro == null)
            {
                throw new ArgumentNullException();
            }
            if (commandName == null)
            {
                throw new ArgumentNullException();
            }
            int pcount = 0;
            if (parentMenus != null)
            {
                pcount = parentMenus.Length;
                for (int i = 0; i < pcount; i++)
                {
                    if (string.IsNullOrEmpty(parentMenus[i]))
                    {
                        throw new ArgumentException();
                    }
                }
            }
            if (macroCommands == null)
            {
                macroCommands = new List<MacroCommandInfo>();
            }
            // The stored path is the parent menus followed by the command name. For example,
            // parents {"Tools","Macros"} and name "Run" give {"Tools","Macros","Run"}, and null
            // parents give {"Run"}. The path goes into a new array, so later edits to the caller's
            // array do not change it.
            string[] cn = new string[pcount + 1];
            if (parentMenus != null)
            {
                Array.Copy(parentMenus, cn, pcount);
            }
            cn[pcount] = commandName;

            var info = new MacroCommandInfo();
            info.uniqueName = uniqueName;
            info.commandName = cn;
            info.macro = macro;

            // The macro is appended even when another macro already has the same unique name;
            // commandType is left unset.
            macroCommands.Add(info);

            if (uniqueName != null)
            {
                if (uniqeNameInfo == null)
                {
                    uniqeNameInfo = new List<MacroCommandUniqueNameInfo>();
                }
                // An ID is allocated only the first time a unique name is seen. A later macro with
                // the same name shares that entry, and an empty string is accepted as a name here.
                if (CustomMacroCommandNameToId(uniqueName) == -1)
                {
                    var nameInfo = new MacroCommandUniqueNameInfo();
                    nameInfo.id = GetNewCustomMacroCommandId();
                    nameInfo.uniqueName = uniqueName;
                    uniqeNameInfo.Add(nameInfo);
                }
            }
            // Keeps this instance reachable until the registration above has finished.
            GC.KeepAlive(this);
        }

        // Method: AddMacroCommand without parent menus
        public override void AddMacroCommand(string uniqueName,
                                            string commandName, MacroCommandCallback macro)
        {
            // Each shorter overload passes null for the parts it lacks, so all checks and storage
            // happen in the four-argument version.
            AddMacroCommand(uniqueName, null, commandName, macro);
        }

        // Method: AddMacroCommand with parent menus only
        public override void AddMacroCommand(string[] parentMenus,
                                            string commandName, MacroCommandCallback macro)
        {
            AddMacroCommand(null, parentMenus, commandName, macro);
        }

        // Method: AddMacroCommand with command name only
        public override void AddMacroCommand(string commandName, MacroCommandCallback macro)
        {
            AddMacroCommand(null, null, commandName, macro);
        }

        // Method: ExecuteMacroCommand
        public override void ExecuteMacroCommand(string uniqueName)
        {
            int count = GetMacroCommandCount();
            for (int i = 0; i < count; i++)
            {
                // Only the first macro whose unique name matches runs. Later duplicates are never
                // reached, and when nothing matches the call does nothing. Because null equals
                // null, passing null runs the first unnamed macro.
                if (GetMacroCommand(i).uniqueName == uniqueName)
                {
                    RunMacroCommand(i);
                    break;
                }
            }
        }

        // Method: GetMacroCommandCount
        public int GetMacroCommandCount()
        {
            List<MacroCommandInfo> mc = this.macroCommands;
            // The field is read once into a local, and a list that was never created counts as
            // zero macros.
            int rtn = (mc != null) ? mc.Count : 0;
            GC.KeepAlive(this);
            return rtn;
        }

        // Method: GetMacroCommand
        public MacroCommandInfo GetMacroCommand(int index)
        {
            int count = GetMacroCommandCount();
            // The bounds come from GetMacroCommandCount, so while no macro exists every index
            // throws.
            if (index < 0 || index >= count)
            {
                throw new ArgumentOutOfRangeException();
            }
            MacroCommandInfo rtn = this.macroCommands[index];
            GC.KeepAlive(this);
            return rtn;
        }

        // Method: GetNewCustomCommandID
        public int GetNewCustomCommandID()
        {
            // Returns the lowest ID in the window that is not registered, without reserving it;
            // callers must register it with AddCustomCommandID. For example, if min and min+1 are
            // taken, it returns min+2. It returns -1 when all 1001 values from min to max
            // inclusive are taken.
            if (customCommandIDs == null)
            {
                customCommandIDs = new SortedList<int, int>();
            }

            // min and max values
            int min = 0x8CD1;
            int max = 0x8CD1 + 1000;

            for (int id = min; id <= max; id++)
            {
                int index = customCommandIDs.IndexOfKey(id);
                if (index < 0)
                {
                    return id;
                }
            }
            GC.KeepAlive(this);
            return -1;
        }

        // Method: AddCustomCommandID (array)
        public void AddCustomCommandID(int[] list)
        {
            // A null array is ignored, and IDs already in the set are skipped by the single-value
            // overload.
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    AddCustomCommandID(list[i]);
                }
            }
        }

        // Method: AddCustomCommandID (single)
        public void AddCustomCommandID(int id)
        {
            if (customCommandIDs == null)
            {
                customCommandIDs = new SortedList<int, int>();
            }
            // The key and the value are both the ID, so the sorted list works as a set, and adding
            // an existing ID does nothing.
            if (!customCommandIDs.ContainsKey(id))
            {
                customCommandIDs.Add(id, id);
            }
            GC.KeepAlive(this);
        }

        // Method: RemoveCustomCommandID
        public void RemoveCustomCommandID(int id)
        {
            var list = this.customCommandIDs;
            if (list != null)
            {
                // Removing an ID that is not present leaves the set unchanged.
                list.Remove(id);
            }
            GC.KeepAlive(this);
        }

        // Method: MacroCommandIndexToId
        public int MacroCommandIndexToId(int index)
        {
            var mc = this.macroCommands;
            if (mc == null)
            {
                return -1;
            }
            if (index < 0 || index >= mc.Count)
            {
                GC.KeepAlive(this);
                return -1;
            }
            // Named macros have no positional ID, so they return -1, as do an out-of-range index
            // and a missing list.
            if (macroCommands[index].uniqueName != null)
            {
                GC.KeepAlive(this);
                return -1;
            }
            // 現在までに使用されているIDの数を取得する
            int cnt = 0, idx = 0;
            // An unnamed macro's ID is the number of unnamed macros before it. With names
            // [null,"a",null,null], index 0 maps to 0, index 2 to 1 and index 3 to 2.
            for (idx = 0; idx < index; idx++)
            {
                if (macroCommands[idx].uniqueName == null)
                {
                    cnt++;
                }
            }
            GC.KeepAlive(this);
            return cnt;
        }

        // Method: MacroCommandIdToIndex
        public int MacroCommandIdToIndex(int id)
        {
            var mc = this.macroCommands;
            if (mc == null)
            {
                return -1;
            }
            // The ID is checked against the total macro count, named ones included. An ID that
            // passes but exceeds the unnamed count runs off the end of the loop below and returns
            // -1.
            if (id < 0 || id >= mc.Count)
            {
                GC.KeepAlive(this);
                return -1;
            }
            int idx = 0, cnt = 0;
            if (macroCommands.Count > 0)
            {
                // Walks the list counting unnamed macros until the count equals the ID. With
                // [null,"a",null,null], ID 1 stops at index 2, and ID 3 reaches index 4 and
                // returns -1.
                while (true)
                {
                    if (macroCommands[idx].uniqueName == null)
                    {
                        if (cnt == id)
                        {
                            break;
                        }
                        cnt++;
                    }
                    idx++;
                    if (idx >= macroCommands.Count)
                    {
                        GC.KeepAlive(this);
                        return -1;
                    }
                }
                return idx;
            }
            GC.KeepAlive(this);
            return -1;
        }

        // Method: CustomMacroCommandNameToId
        public int CustomMacroCommandNameToId(string uniqueName)
        {
            var info = this.uniqeNameInfo;
            if (info == null)
            {
                return -1;
            }
            // Linear scan that returns the first matching entry's ID, or -1 when the name has no
            // entry.
            for (int i = 0; i < info.Count; i++)
            {
                if (uniqeNameInfo[i].uniqueName == uniqueName)
                {
                    int rtn = uniqeNameInfo[i].id;
                    GC.KeepAlive(this);
                    return rtn;
                }
            }
            GC.KeepAlive(this);
            return -1;
        }

        // Method: CustomMacroCommandIdToName
        public string CustomMacroCommandIdToName(int id)
        {
            var info = this.uniqeNameInfo;
            if (info == null)
            {
                return null;
            }
            // Reverse lookup by ID that returns null when no entry has that ID.
            for (int i = 0; i < info.Count; i++)
            {
                if (uniqeNameInfo[i].id == id)
                {
                    string rtn = uniqeNameInfo[i].uniqueName;
                    GC.KeepAlive(this);
                    return rtn;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        // Method: CustomMacroCommandIdToIndex
        public int CustomMacroCommandIdToIndex(int id)
        {
            if (uniqeNameInfo == null)
            {
                return -1;
            }
            // Resolves ID to name to macro index. Because duplicate names share one ID, the
            // earliest macro with that name is returned.
            string name = CustomMacroCommandIdToName(id);
            if (name == null)
            {
                GC.KeepAlive(this);
                return -1;
            }
            var list = macroCommands;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (macroCommands[i].uniqueName == name)
                    {
                        return i;
                    }
                }
            }
            GC.KeepAlive(this);
            return -1;
        }

        // Method: GetNewCustomMacroCommandId
        public int GetNewCustomMacroCommandId()
        {
            // Finds the lowest non-negative ID not held by any entry, trying each candidate
            // against the whole list. For example, held IDs {0,1,3} give 2. It returns 0 while the
            // list is null and throws ArgumentException when all 500 IDs are in use.
            if (uniqeNameInfo == null)
            {
                return 0;
            }
            int customCommandCount = 500;
            int id = 0;
            while (id < customCommandCount)
            {
                int i = 0;
                for (i = 0; i < uniqeNameInfo.Count; i++)
                {
                    if (uniqeNameInfo[i].id == id)
                    {
                        break;
                    }
                }
                if (i == uniqeNameInfo.Count) // IDが全て使用済みでない場合
                {
                    return id;
                }
                id++;
            }
            throw new ArgumentException();
        }

        // Method: GetUniqueNameInfoCount
        public int GetUniqueNameInfoCount()
        {
            var info = this.uniqeNameInfo;
            // Returns -1 when the table was never created, as opposed to 0 for an existing empty
            // table.
            int rtn = (info != null) ? info.Count : -1;
            GC.KeepAlive(this);
            return rtn;
        }

        // Method: GetIdFromUniqueNameInfoIndex
        public int GetIdFromUniqueNameInfoIndex(int index)
        {
            var info = this.uniqeNameInfo;
            if (info == null)
            {
                return -1;
            }
            if (index < 0 || index >= info.Count)
            {
                GC.KeepAlive(this);
                return -1;
            }
            // The index follows insertion order in the table, not ID order.
            int rtn = uniqeNameInfo[index].id;
            GC.KeepAlive(this);
            return rtn;
        }

        // Method: DeleteUniqueNameInfo
        public int DeleteUniqueNameInfo(int id)
        {
            var info = this.uniqeNameInfo;
            if (info == null)
            {
                return 0;
            }
            // Removes only the first entry with this ID and returns 1, or returns 0 when there is
            // none. The macro list is untouched, so that macro's name no longer resolves to an ID
            // until SetUniqueNameRelation assigns it a new one.
            for (int i = 0; i < info.Count; i++)
            {
                if (uniqeNameInfo[i].id == id)
                {
                    uniqeNameInfo.RemoveAt(i);
                    return 1;
                }
            }
            GC.KeepAlive(this);
            return 0;
        }

        // Method: ClearUniqueNameInfo
        public void ClearUniqueNameInfo()
        {
            if (uniqeNameInfo != null)
            {
                IDisposable disp = uniqeNameInfo as IDisposable;
                if (disp != null)
                {
                    disp.Dispose();
                }
                // Dropping the table means the next registration or SetUniqueNameRelation rebuilds
                // it and allocates IDs again from 0.
                uniqeNameInfo = null;
            }
        }

        // Method: SetUniqueNameRelation
        public int SetUniqueNameRelation()
        {
            // Gives every macro with a non-empty unique name and no entry the lowest free ID, in
            // list order. After a clear, macros named "a","b","a" get a=0 and b=1. The table is
            // created inside the loop, so with no macros it stays null. The return value is always
            // 1.
            int count = GetMacroCommandCount();
            for (int i = 0; i < count; i++)
            {
                if (uniqeNameInfo == null)
                {
                    uniqeNameInfo = new List<MacroCommandUniqueNameInfo>();
                }
                string uniqueName = GetMacroCommand(i).uniqueName;
                if (uniqueName != null && uniqueName.Length > 0
                    && CustomMacroCommandNameToId(uniqueName) == -1)
                {
                    var nameInfo = new MacroCommandUniqueNameInfo();
                    nameInfo.id = GetNewCustomMacroCommandId();
                    nameInfo.uniqueName = uniqueName;
                    uniqeNameInfo.Add(nameInfo);
                }
            }
            GC.KeepAlive(this);
            return 1;
        }
    }

    // Command
    internal partial class CommandClass : Command
    {
        // protected fields
        protected unsafe DJ2Command.CommandBase* nativeCommand;
        /// <summary>
        /// Parameter group and item collections are created on first access and then cached.
        /// </summary>
        protected CommandParameterGroupCollectionClass paramGroups;
        protected ParameterItemCollectionClass paramItems;
        protected Dictionary<int, ParameterItem> paramItemList;

        public unsafe CommandClass(DJ2Command.CommandBase* command) : base()
        {
            // The pointer is stored without a check; a null pointer makes EnsureObject-guarded
            // members throw later.
            this.nativeCommand = command;
        }

        // Properties
        // Property: ParameterGroups
        public override ObleTia.WelnoRex.Command.CommandParameterGroupCollection ParameterGroups
        {
            get
            {
                if (paramGroups == null)
                {
                    // The collection is built once and bound to this command.
                    paramGroups = new CommandParameterGroupCollectionClass(this);
                }
                return paramGroups;
            }
        }

        // Property: CurrentParameterGroup
        public override ObleTia.WelnoRex.Command.CommandParameterGroup CurrentParameterGroup
        {
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only a group whose Command is this instance is accepted; the selection is then
                // applied through its index.
                if (value.Command != this)
                {
                    throw new ArgumentException();
                }
                CurrentParameterGroupIndex = value.Index;
                GC.KeepAlive(this);
            }
        }

        // Property: ParameterItems
        public override ObleTia.WelnoRex.Command.ParameterItemCollection ParameterItems
        {
            get
            {
                EnsureObject();
                if (paramItems == null)
                {
                    paramItems = new ParameterItemCollectionClass(this);
                }
                return paramItems;
            }
        }

        // Method: DrawShapeRubberBand
        public override unsafe void DrawShapeRubberBand(ObleTia.WelnoRex.Shape shape)
        {
            EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeClassAdaptor)shape).EnsureObject();
            Feature2dBase* nativeFeature = ((IShapeClassAdaptor)shape).GetNativeFeature();
            Module1.bjgl(nativeCommand, nativeFeature);
            GC.KeepAlive(this);
        }

        // Method: GetNativeCommand
        public unsafe DJ2Command.CommandBase* GetNativeCommand()
        {
            return nativeCommand;
        }

        // Method: SetNativeCommand
        public unsafe void SetNativeCommand(DJ2Command.CommandBase* command)
        {
            // Setting null here makes every EnsureObject-guarded member throw
            // ObjectDisposedException from then on.
            this.nativeCommand = command;
        }

        // Method: EnsureObject
        public unsafe void EnsureObject()
        {
            // A null native pointer is the only condition this instance treats as disposed.
            if (nativeCommand == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }

    // CommandDrawEventArgs
    internal partial class CommandDrawEventArgsClass : CommandDrawEventArgs
    {
        // protected fields
        protected CommandClass command;
        protected DrawingView drawingView;
        protected unsafe GraphicManager* graphicMgr;

        // Constructor
        public unsafe CommandDrawEventArgsClass(CommandClass command,
                                                DrawingView drawingView,
                                                GraphicManager* graphicMgr) : base()
        {
            // The command, view and graphics pointer are stored exactly as given, with no checks.
            this.command = command;
            this.drawingView = drawingView;
            this.graphicMgr = graphicMgr;
        }

        // Properties
        // Property: Command
        public override ObleTia.WelnoRex.Command.Command Command
        {
            get
            {
                return command;
            }
        }

        // Property: DrawingView
        public override DrawingView DrawingView
        {
            get
            {
                return drawingView;
            }
        }

        // Method: DrawShape
        public override void DrawShape(Shape shape)
        {
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            // A single shape is wrapped in a one-element array so drawing goes through the same
            // DrawShapes path as batches.
            Shape[] array = { shape };
            DrawShapes(array);
        }
    }
}
