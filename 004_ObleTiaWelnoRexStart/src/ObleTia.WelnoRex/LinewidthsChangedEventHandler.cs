/*
 * Declares the handler signature for linewidth-table change events.
 */
namespace ObleTia.WelnoRex
{
    public delegate void LinewidthsChangedEventHandler(object sender, LinewidthsChangedEventArgs e);
}
