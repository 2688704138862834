/*
 * Delegate for drawing-change events, receiving the sender and a DrawingChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void DrawingChangedEventHandler(object sender, DrawingChangedEventArgs e);
}
