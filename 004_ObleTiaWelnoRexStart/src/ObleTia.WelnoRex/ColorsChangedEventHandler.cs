/*
 * Handler type of Application.ColorsChanged, given the changed document.
 */
namespace ObleTia.WelnoRex
{
    public delegate void ColorsChangedEventHandler(object sender, ColorsChangedEventArgs e);
}
