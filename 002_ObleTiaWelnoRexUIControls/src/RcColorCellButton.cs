/*
 * Draws one selectable color cell: a radio button shown as a flat button whose painting is fully
 * replaced by a colored square on a neutral or highlighted background. SetColor stores the color
 * with an optional number and name and repaints the cell. The getters return those values
 * unchanged, and the hover flag set by the mouse handlers feeds the Paint handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObleTia.WelnoRex.UI.Controls
{
	/// <summary>
	/// RcColorCellButton
	/// </summary>
	internal class RcColorCellButton : RadioButton
	{
		Color colorValue = Color.FromArgb(0, 0, 0);
		int colorNumber = -1;
		string colorName = "";
		bool mouseHover = false;

		public RcColorCellButton()
		{
			this.Appearance = Appearance.Button;
			this.Margin = new Padding(0); 
			this.FlatStyle = FlatStyle.Flat;
			Paint += new PaintEventHandler(RcColorCellButton_Paint);
			MouseEnter += new EventHandler(RcColorCellButton_MouseEnter);
			MouseLeave += new EventHandler(RcColorCellButton_MouseLeave);
		}

		internal void SetColor(Color color, int number = -1, string name = "") 
		{
			colorValue = color;
			colorNumber = number;
			colorName = name;
			this.Invalidate();
		}

		internal Color GetColor() 
		{
			return colorValue;
		}

		internal int GetColorNumber() 
		{
			return colorNumber; 
		}

		internal string GetColorName() { 
			return colorName; 
		}

		private void RcColorCellButton_MouseEnter(object sender, EventArgs e)
		{
			mouseHover = true;
		}

		private void RcColorCellButton_MouseLeave(object sender, EventArgs e)
		{
			mouseHover = false;
		}

		private void RcColorCellButton_Paint(object sender, PaintEventArgs e)
		{
			Rectangle clientRect = ((RcColorCellButton)sender).ClientRectangle;
			Color bkColor =  this.BackColor;
			// Hover or the checked state switches the background to the system hot-track color.
			if(mouseHover || this.Checked)
			{
				bkColor = SystemColors.HotTrack;
			}
			Brush bkBrush= new SolidBrush(bkColor);
			e.Graphics.FillRectangle(bkBrush, clientRect);
			Pen grayPc = new Pen(Color.Gray, 1.0f) ;
			Rectangle borderRc = clientRect;
			// DrawRectangle covers Width + 1 pixels, so shrinking the rectangle by one keeps the
			// right and bottom border inside the client area.
			borderRc.Width -= 1;
			borderRc.Height -= 1;
			e.Graphics.DrawRectangle(grayPc, borderRc) ;
			grayPc.Dispose();

			Color color = colorValue;
			// The swatch is inset by a fifth of the smaller side. A 30 by 20 cell gets a margin of
			// 4 and a 22 by 12 swatch.
			int cellInsideMargin = (int)Math.Min(clientRect.Width*0.2f, clientRect.Height*0.2f) ;
			Rectangle cellInsideRect = Rectangle.Inflate(clientRect, -cellInsideMargin,-cellInsideMargin) ;
			Brush colorBrush = new SolidBrush(color);
			e.Graphics.FillRectangle(colorBrush, cellInsideRect) ;

			Color penColor = Color.Black;
			// Dark swatches, with brightness below 0.5, get a white outline so their edge stays
			// visible.
			if(color.GetBrightness() < 0.5)
			{
				penColor = Color.White;
			}
			Pen blackPc = new Pen(penColor, 1.0f) ;
			e.Graphics.DrawRectangle(blackPc, cellInsideRect) ;
			blackPc.Dispose();

			if(this.Focused)
			{
				Rectangle rectangle = this.ClientRectangle;
				int delta = (int)Math.Min(rectangle.Width*0.1, rectangle.Height*0.1);
				rectangle.Inflate(-delta,-delta);
				ControlPaint.DrawFocusRectangle(e.Graphics, rectangle, this.ForeColor, this.BackColor);
			}
		}
	}
}
