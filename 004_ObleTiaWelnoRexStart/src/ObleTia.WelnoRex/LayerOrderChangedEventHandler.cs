/*
 * Delegate for layer-move events, receiving the sender and a LayerOrderChangedEventArgs.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LayerOrderChangedEventHandler(object sender, LayerOrderChangedEventArgs e);
}
