/*
 * Checks that the drawing combo and the layout combo list a document's drawings and its first
 * paper's layouts and can select them. Both relist themselves when the document reorders, changes
 * or removes entries. After a relist the selection returns to the active tab's drawing or to the
 * current layout rather than staying on the user's pick.
 */
using System.Linq;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls;
using Xunit;

namespace WelnoRex.Tests.Controls
{
    // The drawing combo and the layout combo.
    public class DrawingControlTests : ControlTest
    {
        [Fact]
        public void DrawingComboShowsTheActiveTabsDrawing()
        {
            Drawing paper = Doc.Drawings[0];
            // AddPart adds a part drawing to the core, so the combo lists the paper and then the
            // part.
            Drawing part = AddPart();
            RcDrawingComboBox combo = Show(new RcDrawingComboBox { Width = 200, ShowIconInTextBox = true });
            combo.SetApplication(app);
            app.ActivateDocument();
            Assert.Equal(new object[] { paper, part }, combo.Items.Cast<object>());
            Assert.Same(paper, combo.GetSelectedDrawing());
            // The list is opened and pumped before selecting, as a user's pick happens on an open
            // list.
            combo.DroppedDown = true;
            Pump();
            Assert.True(combo.SelectDrawing(part));
            combo.DroppedDown = false;
            Assert.Same(part, combo.GetSelectedDrawing());

            // A new order lists the drawings anew, back on the active tab's; a removed drawing leaves.
            paper.MoveTo(1);
            // Moving the paper to index 1 reverses the list, and the selection goes back to the
            // paper even though the part was picked.
            Assert.Equal(new object[] { part, paper }, combo.Items.Cast<object>());
            Assert.Same(paper, combo.GetSelectedDrawing());
            Doc.Drawings.Remove(part);
            Assert.Equal(new object[] { paper }, combo.Items.Cast<object>());
        }

        [Fact]
        public void LayoutComboListsTheCurrentPapersLayouts()
        {
            // A second layout on the first paper gives the combo two entries.
            AddLayout("Layout2");
            LayoutCollection layouts = Doc.Drawings[0].Layouts;
            RcDrawingLayoutComboBox combo = Show(new RcDrawingLayoutComboBox { Width = 200, ShowIconInTextBox = true });
            combo.SetApplication(app);
            app.ActivateDocument();
            Assert.Equal(new object[] { layouts[0], layouts[1] }, combo.Items.Cast<object>());
            Assert.Same(Doc.CurrentLayout, combo.GetSelectedDrawingLayout());
            combo.DroppedDown = true;
            Pump();
            combo.SelectedIndex = 1;
            combo.DroppedDown = false;
            Assert.Same(layouts[1], combo.GetSelectedDrawingLayout());

            // A changed layout lists them anew on the current one; a removed layout leaves.
            layouts[1].Angle = 30;
            // Changing layout 1's angle relists the layouts and moves the selection back to the
            // current layout at index 0.
            Assert.Same(layouts[0], combo.GetSelectedDrawingLayout());
            layouts.RemoveAt(1);
            Assert.Equal(1, combo.Items.Count);
        }
    }
}
