/*
 * Delegate for layout-added events, receiving the sender and a LayoutEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
}
