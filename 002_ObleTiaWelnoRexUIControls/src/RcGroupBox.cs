/*
 * Paints a group box itself: the border starts half a caption height down, and the caption is
 * drawn over it on a patch of the parent's background, using the parent's colours.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ObleTia.WelnoRex.UI.Controls
{
    [System.ComponentModel.ToolboxItem(true)]
    [ToolboxBitmap(typeof(System.Windows.Forms.GroupBox))]
    [System.ComponentModel.Description("ObleTia CAD GroupBox")]
    public class RcGroupBox : System.Windows.Forms.GroupBox
    {
        public RcGroupBox()
        {
            // UserPaint makes OnPaint below draw the whole control instead of the system style.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Rectangle baseRectangle = this.ClientRectangle;

            Color borderColor = Color.Gray;
            Color foreColor = SystemColors.ControlText;
            Color backColor = this.BackColor;

            if(this.Parent != null)
            {
                backColor = this.Parent.BackColor;
                foreColor = this.Parent.ForeColor;
                // On a dark parent background (brightness below 0.5) the border stays gray;
                // otherwise it takes the parent's text colour.
                if(backColor.GetBrightness() < 0.5)
                {
                    borderColor = Color.Gray;
                }
                else
                {
                    borderColor = foreColor;
                }
            }

            if(!Enabled)
            {
                foreColor = SystemColors.ControlDark;
            }

            Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle textRectangle = this.ClientRectangle;
            // Indents the caption by a third of the font height.
            textRectangle.X += this.FontHeight / 3;
            textRectangle.Width = textSize.Width;
            textRectangle.Height = textSize.Height;

            // Puts the top border line through the middle of the caption; for example, a 14-pixel
            // caption moves the border down 7 pixels.
            baseRectangle.Y += textSize.Height / 2;
            baseRectangle.Height -= textSize.Height / 2;
            ControlPaint.DrawBorder(e.Graphics, baseRectangle, borderColor, ButtonBorderStyle.Solid);

            Brush textBrush = new SolidBrush(backColor);
            // Covers the border under the caption so the text does not sit on the line.
            e.Graphics.FillRectangle(textBrush, textRectangle);
            textBrush.Dispose();

            TextFormatFlags textFlags = TextFormatFlags.VerticalCenter
                | TextFormatFlags.HorizontalCenter;
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textRectangle, foreColor, textFlags);
        }
    }
}
