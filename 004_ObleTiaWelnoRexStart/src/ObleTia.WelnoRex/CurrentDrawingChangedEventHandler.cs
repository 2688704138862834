/*
 * Handler type of Application.CurrentDrawingChanged, given document and new drawing.
 */
namespace ObleTia.WelnoRex
{
    public delegate void CurrentDrawingChangedEventHandler(object sender, CurrentDrawingChangedEventArgs e);
}
