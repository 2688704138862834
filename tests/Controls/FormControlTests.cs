/*
 * Checks where the drop-down form combo places its drop-down and how the group box colours its
 * border from its parent. The drop-down opens directly below the combo on screen unless it would
 * pass the bottom of the working area, in which case it opens above. Opening and closing raise
 * DropDown and DropDownClosed once each.
 */
using System.Drawing;
using System.Windows.Forms;
using ObleTia.WelnoRex.UI.Controls;
using Xunit;

namespace WelnoRex.Tests.Controls
{
    // The themed group box and the combo whose drop-down is any form.
    public class FormControlTests : ControlTest
    {
        /// <summary>
        /// Derives from RcDoropDownFormComboBox without adding anything, so the tests exercise only
        /// the base class's behaviour.
        /// </summary>
        private class FormComboBox : RcDoropDownFormComboBox
        {
        }

        [Fact]
        public void DropDownFormOpensUnderTheComboOrAboveItAtTheScreensFoot()
        {
            FormComboBox combo = Show(new FormComboBox { Location = new Point(10, 10), Width = 150 });
            Form dropDown = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(150, 120) };
            combo.DropDownControl = dropDown;
            int opened = 0, closed = 0;
            combo.DropDown += (s, e) => opened++;
            combo.DropDownClosed += (s, e) => closed++;
            combo.ShowDropDown();
            Pump(400);
            Rectangle comboOnScreen = combo.RectangleToScreen(combo.ClientRectangle);
            Assert.True(combo.IsDroppedDown);
            // Below the combo, the left edges match and the top equals the combo's screen top plus
            // its height.
            Assert.Equal(new Point(comboOnScreen.Left, comboOnScreen.Top + combo.Height), dropDown.Location);
            combo.HideDropDown();
            Assert.False(combo.IsDroppedDown);
            Assert.Equal(new[] { 1, 1 }, new[] { opened, closed });

            // Moving the window to 60 pixels above the working area's bottom leaves no room below
            // the combo for the 120-pixel drop-down. It therefore opens above, with its top at the
            // combo's top minus 120.
            form.Top = Screen.GetWorkingArea(combo).Bottom - 60;
            Pump();
            comboOnScreen = combo.RectangleToScreen(combo.ClientRectangle);
            combo.ShowDropDown();
            Assert.Equal(comboOnScreen.Top - dropDown.Height, dropDown.Top);
            combo.HideDropDown();
        }

        [Fact]
        public void GroupBoxTakesItsColoursFromItsParent()
        {
            form.BackColor = Color.White;
            form.ForeColor = Color.Blue;
            RcGroupBox box = Show(new RcGroupBox { Text = "Layers", Bounds = new Rectangle(10, 10, 100, 80) });
            Assert.Equal(Color.Blue.ToArgb(), Border(box));
            form.BackColor = Color.Black;
            // On a black background the border is gray instead of the blue fore colour.
            Assert.Equal(Color.Gray.ToArgb(), Border(box));
        }

        private static int Border(Control box)
        {
            using (Bitmap bitmap = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, box.Size));
                // The pixel on the left edge at half height lies on the border and clear of the
                // caption at the top.
                return bitmap.GetPixel(0, box.Height / 2).ToArgb();
            }
        }
    }
}
