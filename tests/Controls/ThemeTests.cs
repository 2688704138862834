/*
 * Builds a dark-themed ToolStrip renderer, shows a strip with one item, and checks the strip's
 * background, the item's text colour and the colour of a pixel on the bottom row. It then swaps in
 * a renderer built over a plain ProfessionalColorTable and checks that the strip's own ForeColor
 * reaches the item text and that the background falls back to the default. Both RenderItemText
 * handlers write the same text variable, so each assertion reads whichever colour was rendered
 * last.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WelnoRex.Tests.Controls
{
    // RcToolStripProfessionalRenderer with an RcProfessionalColorTable themes a ToolStrip.
    public class ThemeTests : ControlTest
    {
        [Fact]
        public void RendererThemesAToolStrip()
        {
            RcProfessionalColorTable table = new RcProfessionalColorTableVS2012Dark();
            RcToolStripProfessionalRenderer renderer = new RcToolStripProfessionalRenderer(table, 1, 0);
            renderer.SetTextColor(Color.White);
            Color text = Color.Empty;
            // The handler records the colour the renderer passes to each item draw, so the later
            // check sees what SetTextColor gave the item.
            renderer.RenderItemText += (s, e) => text = e.TextColor;
            ToolStrip strip = new ToolStrip { Renderer = renderer, BackColor = renderer.GetToolStripBackColor() };
            strip.Items.Add("Layers");
            // The strip has to be laid out and painted before text is read; until then text is
            // still Color.Empty.
            Show(strip);
            Assert.Equal(Color.FromArgb(45, 45, 48).ToArgb(), strip.BackColor.ToArgb());
            Assert.Equal(Color.White, text);
            using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
            {
                strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
                // Reads the middle pixel of the bottom row. For a strip 100 wide and 25 high that
                // is (50, 24), which the test expects to be the table's border colour.
                Assert.Equal(table.ToolStripBorder.ToArgb(), bitmap.GetPixel(strip.Width / 2, strip.Height - 1).ToArgb());
            }

            // Without its colours the renderer keeps the items' own text colour; a table of another kind gives the default background.
            strip.Renderer = renderer = new RcToolStripProfessionalRenderer(new ProfessionalColorTable(), 0, 0);
            renderer.RenderItemText += (s, e) => text = e.TextColor;
            strip.ForeColor = Color.Navy;
            // Pump is called so that the repaint caused by the new renderer and ForeColor has run,
            // and the new handler has fired, before text is checked.
            Pump();
            Assert.Equal(Color.Navy, text);
            Assert.Equal(ColorTranslator.FromWin32(15921906), renderer.GetToolStripBackColor());
        }
    }
}
