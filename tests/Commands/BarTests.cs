/*
 * Checks that the application's six docking bars are the DockingBars collection's entries in
 * order. Five are reached by name and the sixth only by index, and each keeps the text, visibility
 * and floating state set on it.
 */
using System;
using ObleTia.WelnoRex.UI;
using VallaTra;
using Xunit;

namespace WelnoRex.Tests.Commands
{
    // The docking bars of the program's window.
    public class BarTests
    {
        private readonly ApplicationClass app = new ApplicationClass();

        [Fact]
        public void ReadAndChangeEachBar()
        {
            // The sixth bar has no named property, so it comes from index 5. The length check
            // below ties this array to the collection's count.
            DockingBar[] bars = { app.CommandBar, app.ScriptBar, app.SearchBar, app.ViewControllerBar, app.PropertiesBar, app.DockingBars[5] };
            Assert.Equal(bars.Length, app.DockingBars.Count);
            Assert.IsType<DockingBarClass>(bars[5]);
            for (int i = 0; i < bars.Length; i++)
            {
                Assert.Same(bars[i], app.DockingBars[i]);
                bars[i].Text = "Bar " + i;
                bars[i].Visible = true;
                // Even indices float and odd ones dock, so both states are read back: bar 2 floats
                // and bar 3 does not.
                bars[i].Floating = i % 2 == 0;
                Assert.Equal(new object[] { i, true, "Bar " + i, true, i % 2 == 0 }, new object[] { bars[i].Index, bars[i].BuiltIn, bars[i].Text, bars[i].Visible, bars[i].Floating });
            }
            // Six bars give indices 0 to 5, so index 6 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => app.DockingBars[6]);
        }
    }
}
