/*
 * Declares the handler signature for linetype-table change events.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LinetypesChangedEventHandler(object sender, LinetypesChangedEventArgs e);
}
