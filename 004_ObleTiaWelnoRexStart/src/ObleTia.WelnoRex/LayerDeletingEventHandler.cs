/*
 * Delegate for layer-removal events, receiving the sender and a LayerDeletingEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayerDeletingEventHandler(object sender, LayerDeletingEventArgs e);
}
