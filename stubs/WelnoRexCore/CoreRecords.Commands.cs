// Stand-in for the native CAD core of ObleTia WelnoRex: the records it keeps for commands, selections,
// undo units and the main frame's window and bars.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex.Start.Active;

internal unsafe delegate void CoreCommandDrawHandler(GraphicManager* graphics);

internal class CoreCommand : CoreRecord
{
    internal string UniqueName, Name;
    internal List<CoreParameter> Items = new List<CoreParameter>();
    internal List<List<CoreParameter>> Groups = new List<List<CoreParameter>>();
    internal int CurrentGroup, WindowIndex, NextId = 1;
    internal List<CoreFeature> RubberBands = new List<CoreFeature>();
    internal CoreCommandDrawHandler Draw;
}

internal class CoreParameter : CoreRecord
{
    internal int Id, Type, SaveMode;
    // What the command was given for the item: null while it holds none.
    internal object Value;
}

// What the view drew while a command was drawn.
internal class CoreGraphics : CoreRecord
{
    internal List<CoreFeature> Drawn = new List<CoreFeature>();
}

internal class CoreSelectionGroup : CoreRecord
{
    internal List<CoreFeature> Features = new List<CoreFeature>();
    internal List<int> Layouts = new List<int>();

    internal CoreSelectionGroup(int mode)
    {
        Marshal.WriteInt32(Handle, mode);
    }
}

internal class CoreSelectionManager : CoreRecord
{
    internal List<CoreSelectionGroup> Groups = new List<CoreSelectionGroup>();
}

// A window of the main frame: the frame itself or one of its bars.
internal class CoreWnd : CoreRecord
{
    internal uint Id;
    internal string[] Classes;
    internal List<CoreWnd> Bars = new List<CoreWnd>();
}

internal class CoreRuntimeClass : CoreRecord
{
    internal string Name;
}

// The state of a document's records, taken at the start of an undo unit (or before an undo or redo),
// put back by an undo (or redo). Lists and tables are copied, the records in them are kept by handle.
internal class CoreUndoUnit
{
    private readonly List<KeyValuePair<CoreRecord, object[]>> saved = new List<KeyValuePair<CoreRecord, object[]>>();

    internal CoreUndoUnit(CoreDocument doc)
    {
        Save(doc, new HashSet<CoreRecord>());
    }

    private static FieldInfo[] Fields(CoreRecord record)
    {
        return Array.FindAll(record.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), f => !f.IsInitOnly);
    }

    private static object Copy(object value)
    {
        if (value is Array array)
        {
            return array.Clone();
        }
        return value is IList || value is IDictionary ? Activator.CreateInstance(value.GetType(), value) : value;
    }

    private void Save(CoreRecord record, HashSet<CoreRecord> seen)
    {
        if (record == null || !seen.Add(record))
        {
            return;
        }
        FieldInfo[] fields = Fields(record);
        object[] values = new object[fields.Length];
        saved.Add(new KeyValuePair<CoreRecord, object[]>(record, values));
        for (int i = 0; i < fields.Length; i++)
        {
            object value = fields[i].GetValue(record);
            values[i] = Copy(value);
            IEnumerable items = value is IDictionary table ? table.Values : value as IEnumerable;
            if (value is CoreRecord || (items != null && !(value is string)))
            {
                foreach (object item in items ?? new[] { value })
                {
                    Save(item as CoreRecord, seen);
                }
            }
        }
    }

    internal void Restore()
    {
        foreach (KeyValuePair<CoreRecord, object[]> entry in saved)
        {
            FieldInfo[] fields = Fields(entry.Key);
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetValue(entry.Key, Copy(entry.Value[i]));
            }
        }
    }
}

internal class CoreUndoState
{
    internal Stack<CoreUndoUnit> Undo = new Stack<CoreUndoUnit>(), Redo = new Stack<CoreUndoUnit>();
    internal CoreUndoUnit Pending;
    internal int Depth;
    internal bool Undoing, Redoing;
}
