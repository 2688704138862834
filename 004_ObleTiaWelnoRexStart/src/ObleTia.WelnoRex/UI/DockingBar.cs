/*
 * Declares a docking bar's abstract state: settable text, visibility and floating, plus a
 * read-only built-in flag and index.
 */
namespace ObleTia.WelnoRex.UI
{
    /// <summary>A docking bar of the program's window.</summary>
    public abstract class DockingBar
    {
        public abstract string Text { get; set; }

        public abstract bool BuiltIn { get; }

        public abstract bool Visible { get; set; }

        public abstract int Index { get; }

        public abstract bool Floating { get; set; }
    }
}
