/*
 * Declares a document's undo control: state flags, bracketing with BeginUndoUnit and EndUndoUnit,
 * and the Undo, Redo and Clear operations.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>The undo and redo of a document's changes, grouped in undo units.</summary>
    public abstract class UndoManager
    {
        public abstract bool CanUndo { get; }

        public abstract bool CanRedo { get; }

        public abstract Document Document { get; }

        public abstract bool IsUndoing { get; }

        public abstract bool IsRedoing { get; }

        public abstract bool IsInUndoUnit { get; }

        public abstract void BeginUndoUnit();

        public abstract void EndUndoUnit();

        public abstract void Undo();

        public abstract void Redo();

        public abstract void Clear();
    }
}
