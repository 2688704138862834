/*
 * Given to Command.Draw handlers with the command and the target view. Handlers draw shapes into
 * that view one at a time or as an array.
 */
namespace ObleTia.WelnoRex.Command
{
    /// <summary>The view draws a running command.</summary>
    public abstract class CommandDrawEventArgs : System.EventArgs
    {
        public abstract Command Command { get; }

        public abstract UI.DrawingView DrawingView { get; }

        public abstract void DrawShape(Shape shape);

        public abstract void DrawShapes(Shape[] shapes);
    }
}
