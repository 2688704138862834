/*
 * Handler type of Application.CurrentLayerChanged, given document and new layer.
 */
namespace ObleTia.WelnoRex
{
    public delegate void CurrentLayerChangedEventHandler(object sender, CurrentLayerChangedEventArgs e);
}
