// Stand-in for the native CAD core of ObleTia WelnoRex: the selection and undo functions the managed code
// calls as Module1.xxxx (obfuscated names; the meaning, read off the callers, is in the comment above each).
// An undo unit keeps the state of the document's records from its start; undo and redo put states back.
using System.Runtime.CompilerServices;
using MFCMIFC80;

internal partial class Module1
{
    private static readonly ConditionalWeakTable<CoreDocument, CoreUndoState> undoStates = new ConditionalWeakTable<CoreDocument, CoreUndoState>();

    private static unsafe CoreUndoState Undo(Draw2dDocument* doc)
    {
        return undoStates.GetValue(Doc(doc), d => new CoreUndoState());
    }

    // GetSelectionGroupCount(manager)
    internal static unsafe int bwyh(SelectionManager* manager)
    {
        return CoreRecord.Of<CoreSelectionManager>(manager).Groups.Count;
    }

    // GetSelectionGroup(manager, index)
    internal static unsafe SelectionGroup* bymr(SelectionManager* manager, int index)
    {
        return CoreRecord.Of<CoreSelectionManager>(manager).Groups[index].Ptr<SelectionGroup>();
    }

    // CanUndo(doc)
    internal static unsafe int bzwu(Draw2dDocument* doc)
    {
        return Undo(doc).Undo.Count > 0 ? 1 : 0;
    }

    // CanRedo(doc)
    internal static unsafe int bzwt(Draw2dDocument* doc)
    {
        return Undo(doc).Redo.Count > 0 ? 1 : 0;
    }

    // IsUndoing(doc)
    internal static unsafe int cdpb(Draw2dDocument* doc)
    {
        return Undo(doc).Undoing ? 1 : 0;
    }

    // IsRedoing(doc)
    internal static unsafe int cdpa(Draw2dDocument* doc)
    {
        return Undo(doc).Redoing ? 1 : 0;
    }

    // IsInUndoUnit(doc)
    internal static unsafe int byqx(Draw2dDocument* doc)
    {
        return Undo(doc).Depth > 0 ? 1 : 0;
    }

    // BeginUndoUnit(doc, id, flags): units nest; the outermost one keeps the state
    internal static unsafe int bxac(Draw2dDocument* doc, long id, int flags)
    {
        CoreUndoState undo = Undo(doc);
        if (undo.Depth++ == 0)
        {
            undo.Pending = new CoreUndoUnit(Doc(doc));
        }
        return 1;
    }

    // EndUndoUnit(doc): 0 outside a unit; the outermost one becomes the next undo, and nothing is left to redo
    internal static unsafe int bwzz(Draw2dDocument* doc)
    {
        CoreUndoState undo = Undo(doc);
        if (undo.Depth == 0)
        {
            return 0;
        }
        if (--undo.Depth == 0)
        {
            undo.Undo.Push(undo.Pending);
            undo.Redo.Clear();
        }
        return 1;
    }

    // Undo(doc, redraw): 0 with nothing to undo or inside a unit
    internal static unsafe int ccek(Draw2dDocument* doc, int redraw)
    {
        CoreUndoState undo = Undo(doc);
        if (undo.Undo.Count == 0 || undo.Depth > 0)
        {
            return 0;
        }
        undo.Undoing = true;
        undo.Redo.Push(new CoreUndoUnit(Doc(doc)));
        undo.Undo.Pop().Restore();
        undo.Undoing = false;
        return 1;
    }

    // Redo(doc, redraw): 0 with nothing to redo or inside a unit
    internal static unsafe int ccpm(Draw2dDocument* doc, int redraw)
    {
        CoreUndoState undo = Undo(doc);
        if (undo.Redo.Count == 0 || undo.Depth > 0)
        {
            return 0;
        }
        undo.Redoing = true;
        undo.Undo.Push(new CoreUndoUnit(Doc(doc)));
        undo.Redo.Pop().Restore();
        undo.Redoing = false;
        return 1;
    }

    // ClearUndo(doc)
    internal static unsafe void bzbk(Draw2dDocument* doc)
    {
        Undo(doc).Undo.Clear();
        Undo(doc).Redo.Clear();
    }
}
