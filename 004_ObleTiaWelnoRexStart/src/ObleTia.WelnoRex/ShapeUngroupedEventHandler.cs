/*
 * Declares the handler signature that ApplicationClass uses for its ShapeUngrouped event.
 */
namespace ObleTia.WelnoRex
{
    public delegate void ShapeUngroupedEventHandler(object sender, ShapeUngroupedEventArgs e);
}
