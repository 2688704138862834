/*
 * Delegate for layout-removal events, receiving the sender and a LayoutDeletingEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayoutDeletingEventHandler(object sender, LayoutDeletingEventArgs e);
}
