/*
 * Carries the activated TabView, which is set once in the constructor and is read-only afterwards.
 */
using ObleTia.WelnoRex.UI;

namespace ObleTia.WelnoRex
{
    /// <summary>A tab view was activated.</summary>
    public class TabViewEventArgs : System.EventArgs
    {
        public TabViewEventArgs(TabView tabView)
        {
            TabView = tabView;
        }

        public TabView TabView { get; }
    }
}
