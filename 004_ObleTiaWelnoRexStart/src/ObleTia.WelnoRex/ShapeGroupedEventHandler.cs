/*
 * Declares the handler signature that ApplicationClass uses for its ShapeGrouped event.
 */
namespace ObleTia.WelnoRex
{
    public delegate void ShapeGroupedEventHandler(object sender, ShapeGroupedEventArgs e);
}
