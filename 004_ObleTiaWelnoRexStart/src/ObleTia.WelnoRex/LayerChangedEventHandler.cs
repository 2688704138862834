/*
 * Delegate for layer-change events, receiving the sender and a LayerChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayerChangedEventHandler(object sender, LayerChangedEventArgs e);
}
