/*
 * Delegate for layout-change events, receiving the sender and a LayoutChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);
}
