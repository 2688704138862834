/*
 * Delegate for layer-added events, receiving the sender and a LayerEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayerEventHandler(object sender, LayerEventArgs e);
}
