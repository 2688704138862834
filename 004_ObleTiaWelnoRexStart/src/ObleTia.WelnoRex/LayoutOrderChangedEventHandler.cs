/*
 * Delegate for layout-order events, receiving the sender and a LayoutOrderChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayoutOrderChangedEventHandler(object sender, LayoutOrderChangedEventArgs e);
}
