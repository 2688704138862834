/*
 * Delegate for drawing-removal events, receiving the sender and a DrawingDeletingEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void DrawingDeletingEventHandler(object sender, DrawingDeletingEventArgs e);
}
