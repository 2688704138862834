/*
 * Delegate for drawing-order events, receiving the sender and a DrawingOrderChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void DrawingOrderChangedEventHandler(object sender, DrawingOrderChangedEventArgs e);
}
