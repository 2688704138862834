/*
 * Declares the handler signature for tab-view activation events.
 */
using ObleTia.WelnoRex.UI;

namespace ObleTia.WelnoRex
{
    public delegate void TabViewEventHandler(object sender, TabViewEventArgs e);
}
