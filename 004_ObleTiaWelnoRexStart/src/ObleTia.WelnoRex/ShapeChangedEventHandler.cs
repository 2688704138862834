/*
 * Declares the handler signature that ApplicationClass uses for its ShapeChanged event.
 */
namespace ObleTia.WelnoRex
{
    public delegate void ShapeChangedEventHandler(object sender, ShapeChangedEventArgs e);
}
