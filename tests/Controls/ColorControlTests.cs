/*
 * Drives the colour combo, the colour list combo and the layer colour radio button as a user
 * would, through the ControlTest helpers that show a control on the form and raise its mouse
 * clicks. Each control is bound with SetApplication and fills its items only when a document is
 * activated. The tests then check the colour numbers selected, the drop-down cells, the RGB mode
 * and the modal colour dialog. They also check how each control follows later changes to the
 * document's colour table.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI.Controls;
using Xunit;

namespace WelnoRex.Tests.Controls
{
    // The colour controls on the document's colour table.
    public class ColorControlTests : ControlTest
    {
        /// <summary>
        /// Colours are compared as ARGB integers with alpha 255 from Color.FromArgb, so a colour
        /// built here and one read from a control compare equal when their channels match.
        /// </summary>
        private static int Argb(int r, int g, int b)
        {
            return Color.FromArgb(r, g, b).ToArgb();
        }

        [Fact]
        public void ColorComboPicksFromItsCells()
        {
            RcColorComboBox combo = Show(new RcColorComboBox { Width = 200 });
            combo.SetApplication(app);
            app.ActivateDocument();
            // There are 257 items, one per colour number from 0 (ByLayer) to 256, and they appear
            // only after ActivateDocument.
            Assert.Equal(257, combo.Items.Count);
            Assert.True(combo.SelectColor(4));
            // Colour 4 reads back as pure blue.
            Assert.Equal(Argb(0, 0, 255), combo.GetSelectedColor().ToArgb());
            int committed = 0;
            combo.SelectionChangeCommitted += (s, e) => committed++;

            // The cells: ByLayer and the 16 system colours, the selected one checked; the drop-down timer keeps them open.
            combo.ShowDropDown();
            Pump(400);
            Assert.True(combo.IsDroppedDown);
            RadioButton[] cells = combo.DropDownControl.Controls.OfType<RadioButton>().ToArray();
            // Cell index equals colour number, so cells[4] is the selected colour 4 and cells[0]
            // is ByLayer.
            Assert.Equal(17, cells.Length);
            Assert.True(cells[4].Checked);
            // A click on a cell selects it, closes the drop-down and raises
            // SelectionChangeCommitted exactly once.
            Click(cells[0]);
            Assert.False(combo.IsDroppedDown);
            Assert.Equal(0, combo.GetSelectedColorNumber());
            Assert.Equal(1, committed);

            // The user colours button adds the 240 user colours.
            Pump(300);
            // Reopening the drop-down and pressing its only button adds the 240 user colours to
            // the 17 cells, giving 257.
            combo.ShowDropDown();
            combo.DropDownControl.Controls.OfType<Button>().Single().PerformClick();
            cells = combo.DropDownControl.Controls.OfType<RadioButton>().ToArray();
            Assert.Equal(257, cells.Length);
            // The last cell is colour number 256.
            Click(cells[256]);
            Assert.Equal(256, combo.GetSelectedColorNumber());

            // A new colour in the table shows in the combo.
            Doc.Colors[256].SetRGB(10, 20, 30);
            // The combo reads the changed table entry, so its selected colour updates without
            // being selected again.
            Assert.Equal(Argb(10, 20, 30), combo.GetSelectedColor().ToArgb());
        }

        [Fact]
        public void ColorComboInRgbMode()
        {
            RcColorComboBox combo = Show(new RcColorComboBox { ColorRGBMode = true });
            combo.SetApplication(app);
            app.ActivateDocument();
            // In RGB mode there are no items and colour numbers cannot be selected.
            Assert.Empty(combo.Items);
            Assert.False(combo.SelectColor(2));
            combo.ShowDropDown();
            RadioButton[] cells = combo.DropDownControl.Controls.OfType<RadioButton>().ToArray();
            // There are 16 cells, the system colours without ByLayer, so cells[1] is red.
            Assert.Equal(16, cells.Length);
            Click(cells[1]);
            Assert.Equal(Argb(255, 0, 0), combo.ColorRGBModeValue.ToArgb());
            // An RGB pick has no colour number, so the undefined number is reported.
            Assert.Equal(RcColorComboBox.RC_UNDEF_COLORNUMBER, combo.GetSelectedColorNumber());
        }

        [Fact]
        public void ColorDialogGivesTheRgbComboItsColour()
        {
            RcColorComboBox combo = Show(new RcColorComboBox { ColorRGBMode = true, ColorRGBModeValue = Color.Red });
            combo.SetApplication(app);
            combo.ShowDropDown();

            // The dialog is modal: the user's OK comes from a timer of its message loop.
            Form dialog = null;
            bool modal = false;
            // PerformClick below does not return until the modal dialog closes. The timer is
            // therefore started first, and its tick, run by the dialog's message loop, presses OK.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // The newest open form is taken as the dialog, and Modal is recorded before OK
                // closes it.
                dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().Last();
                modal = dialog.Modal;
                dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            combo.DropDownControl.Controls.OfType<Button>().Single().PerformClick();
            Assert.True(modal);
            Assert.Equal("Color", dialog.Text);
            // After OK the value is black, not the red the combo started with, and the drop-down
            // has closed.
            Assert.Equal(Color.Black.ToArgb(), combo.ColorRGBModeValue.ToArgb());
            Assert.False(combo.IsDroppedDown);
        }

        [Fact]
        public void ColorListComboPicksFromItsList()
        {
            RcColorListComboBox combo = Show(new RcColorListComboBox { Width = 200 });
            combo.SetApplication(app);
            app.ActivateDocument();
            // As in the colour combo, there are 257 items for colour numbers 0 to 256. List index
            // equals colour number, so index 3 is colour 3.
            Assert.Equal(257, combo.Items.Count);
            combo.DroppedDown = true;
            Pump();
            combo.SelectedIndex = 3;
            combo.DroppedDown = false;
            Assert.Equal(3, combo.GetSelectedColorNumber());
            Assert.True(combo.SelectColor(17));
            // 300 is past the last number, so the call fails and colour 17 stays selected.
            Assert.False(combo.SelectColor(300));
            Assert.Equal(17, combo.GetSelectedColorNumber());

            // A new colour keeps the selection; without ByLayer the list starts at colour 1.
            Doc.Colors[17].SetRGB(1, 2, 3);
            Assert.Equal(17, combo.GetSelectedColorNumber());
            // Without ByLayer the list holds 256 items for numbers 1 to 256, so 0 cannot be
            // selected. UpdateComboBoxItems fills the list from the document without
            // SetApplication.
            RcColorListComboBox noLayer = Show(new RcColorListComboBox { SelectableLayerColorMode = false });
            noLayer.UpdateComboBoxItems(Doc);
            Assert.Equal(256, noLayer.Items.Count);
            Assert.True(noLayer.SelectColor(1));
            Assert.False(noLayer.SelectColor(0));
        }

        [Fact]
        public void LayerColorRadioButtonShowsTheLayerColour()
        {
            RcLayerColorRadioButton button = Show(new RcLayerColorRadioButton { Size = new Size(100, 30) });
            button.SetApplication(app);
            app.ActivateDocument();
            Assert.True(button.GetColor().IsLayerColor);
            // An explicit colour, number 3, replaces the layer colour.
            button.SetColor(Doc.Colors[3]);
            Assert.Equal(3, button.GetColor().Number);
            // A change anywhere in the colour table, here colour 20, returns the button to the
            // layer colour.
            Doc.Colors[20].SetRGB(1, 2, 3);
            Assert.True(button.GetColor().IsLayerColor);
            button.PerformClick();
            Assert.True(button.Checked);
        }
    }
}
