/*
 * Checks the linetype, linewidth and arrow type combos. Each lists the document's table or the
 * arrow enum, selects an entry by number or value, refuses numbers it does not list, and follows
 * later changes to the table. The list is opened and pumped before a selection, as a user's pick
 * happens on an open list.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls;
using Xunit;

namespace WelnoRex.Tests.Controls
{
    // The linetype, linewidth and arrow type combos.
    public class TableComboTests : ControlTest
    {
        [Fact]
        public void LineTypeComboPicksALinetypeWithItsDashes()
        {
            RcLineTypeComboBox combo = Show(new RcLineTypeComboBox { Width = 220 });
            combo.SetApplication(app);
            app.ActivateDocument();
            Assert.Equal(Doc.Linetypes.Count, combo.Items.Count);
            combo.DroppedDown = true;
            Pump();
            // Linetype number 3 is the one named Dotted.
            Assert.True(combo.SelectLineType(3));
            combo.DroppedDown = false;
            Pump();
            Assert.Equal("Dotted", combo.GetSelectedLineType().Name);
            Assert.False(combo.SelectLineType(99));
            // 99 is not a listed number, so both the selection and the layer linetype setting
            // fail.
            Assert.False(combo.SetLayerLineTypeNumber(99));

            // A removed linetype leaves the combo.
            Doc.Linetypes.RemoveAt(Doc.Linetypes.IndexOfLinetypeNumber(17));
            // IndexOfLinetypeNumber turns number 17 into its table index for the removal. The
            // combo drops that entry and keeps number 3 selected.
            Assert.Equal(Doc.Linetypes.Count, combo.Items.Count);
            Assert.False(combo.SelectLineType(17));
            Assert.Equal(3, combo.GetSelectedLineTypeNumber());
        }

        [Fact]
        public void LineWidthComboPicksALinewidth()
        {
            RcLineWidthComboBox combo = Show(new RcLineWidthComboBox { SelectableLayerLineWidthMode = false });
            combo.SetApplication(app);
            app.ActivateDocument();
            // Without the layer mode, number 0 is not listed, so the count is one less than the
            // table's and SelectLineWidth(0) fails.
            Assert.Equal(Doc.Linewidths.Count - 1, combo.Items.Count);
            combo.DroppedDown = true;
            Pump();
            Assert.True(combo.SelectLineWidth(12));
            Assert.False(combo.SelectLineWidth(0));
            combo.DroppedDown = false;
            // A changed width shows through the selected entry without selecting it again.
            Doc.Linewidths[12].Width = 0.45;
            Assert.Equal(0.45, combo.GetSelectedLineWidth().Width);
            Assert.Equal(12, combo.GetSelectedLineWidthNumber());
        }

        [Fact]
        public void ArrowTypeComboPicksAnArrow()
        {
            RcArrowTypeComboBox combo = Show(new RcArrowTypeComboBox());
            // One value of the enum is not listed.
            Assert.Equal(Enum.GetValues(typeof(ArrowType)).Length - 1, combo.Items.Count);
            combo.DroppedDown = true;
            Pump();
            combo.SelectArrowType(ArrowType.ARROW_DATUMTRIANGLE);
            combo.DroppedDown = false;
            Assert.Equal(ArrowType.ARROW_DATUMTRIANGLE, combo.GetSelectedArrowType());
            combo.SelectArrowType(ArrowType.ARROW_UNDEF);
            // Selecting ARROW_UNDEF leaves the combo with no selection, index -1.
            Assert.Equal(-1, combo.SelectedIndex);
        }
    }
}
