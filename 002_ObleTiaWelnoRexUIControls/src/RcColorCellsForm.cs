/*
 * Drops down a grid of colour cells under an RcColorComboBox and sends the clicked colour back to
 * it. UpdateControlsSizeAndLocation throws away the old cells and lays the grid out again. An
 * optional full-width layer colour cell sits on top, then the system colours eight to a row, then
 * the user colour button, then, when toggled on, the user colours. In RGB mode the grid shows the
 * active document's colours instead, so SetApplication must have been called first. A click either
 * sets the combo box's ColorRGBModeValue or selects a colour number, and then hides the drop-down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace ObleTia.WelnoRex.UI.Controls
{
	/// <summary>
	/// RcColorCellsForm: the colour cells dropped down by RcColorComboBox
	/// </summary>
	internal class RcColorCellsForm : Form
	{
		/// <summary>
		/// Cells per row, so the form is cellSize times this wide.
		/// </summary>
		private const int cellColumns = 8;
		private RcColorComboBox comboBox = null;
		private Application app = null;
		private List<RcColorCellButton> cellButtons = new List<RcColorCellButton>();
		private Button userColorButton = null;
		private bool showUserColors = false;
		internal bool colorRGBMode = false;
		/// <summary>
		/// Colour number of the last user colour cell clicked, kept here for the combo box to read;
		/// RC_UNDEF_COLORNUMBER until one is clicked.
		/// </summary>
		internal int oldSelectUserColorNumber = RcColorComboBox.RC_UNDEF_COLORNUMBER;
		/// <summary>
		/// When true and not in RGB mode, the layer colour gets its own full-width row above the
		/// grid.
		/// </summary>
		bool selectableLayerColorMode = true;

		public RcColorCellsForm(RcColorComboBox comboBox)
		{
			this.comboBox = comboBox;
			userColorButton = new Button();
			userColorButton.Click += new EventHandler(UserColorButton_Click);
			Controls.Add(userColorButton);
		}

		public bool SelectableLayerColorMode {
			get { return selectableLayerColorMode;}
			set { selectableLayerColorMode = value;}
		}

		public void SetApplication(Application app)
		{
			this.app = app;
		}

		public void UpdateControlsSizeAndLocation()
		{
			// The old cells are disposed and dropped first, so each call builds the grid from
			// empty instead of adding to it.
			foreach(RcColorCellButton cell in cellButtons)
				cell.Dispose();
			cellButtons.Clear();
			ColorItemCollection colors = comboBox.GetColorItemCollection();
			if(colorRGBMode)
				colors = (app != null && app.ActiveDocument != null) ? app.ActiveDocument.Colors : null;
			// Cells are square and scale with the font height, so a larger font gives a larger
			// grid.
			int cellSize = (int)(Font.Height * RcColorComboBox.RC_COLOR_CELL_BUTTON_FONTHEIGTH_RATIO);
			int width = cellSize * cellColumns;
			int top = 0;
			if(colors != null && !colorRGBMode && selectableLayerColorMode)
			{
				AddCellButton(colors.LayerColor, new Rectangle(0, 0, width, cellSize), CellButton_MouseClick);
				top = cellSize;
			}
			// Returns the y just below the last row, where the user colour button goes.
			top = AddCellButtons(colors, true, top, cellSize, CellButton_MouseClick);
			userColorButton.Text = colorRGBMode ? Properties.Resources.IDS_USERCOLORBUTTON_TEXT_OTHERCOLOR : Properties.Resources.IDS_USERCOLORBUTTON_TEXT_DEFAULT;
			userColorButton.Bounds = new Rectangle(0, top, width, userColorButton.PreferredSize.Height);
			top += userColorButton.Height;
			// User colours are never shown in RGB mode, even after the button toggled
			// showUserColors.
			if(!colorRGBMode && showUserColors)
				top = AddCellButtons(colors, false, top, cellSize, UserColorCellButton_MouseClick);
			ClientSize = new Size(width, top);
		}

		private int AddCellButtons(ColorItemCollection colors, bool systemColors, int top, int cellSize, MouseEventHandler mouseClick)
		{
			if(colors == null)
				return top;
			int count = 0;
			foreach(ColorItem colorItem in colors)
			{
				// The layer colour is skipped because it has its own row; systemColors chooses
				// between the system pass and the user pass.
				if(colorItem.IsLayerColor || colorItem.IsSystemColor != systemColors)
					continue;
				// Example: count 9 gives column 9 % 8 = 1 and row 9 / 8 = 1, so the cell goes at
				// (cellSize, top + cellSize).
				AddCellButton(colorItem, new Rectangle(count % cellColumns * cellSize, top + count / cellColumns * cellSize, cellSize, cellSize), mouseClick);
				count++;
			}
			// Rows are rounded up: 9 cells give (9 + 7) / 8 = 2 rows, and 0 cells leave top
			// unchanged.
			return top + (count + cellColumns - 1) / cellColumns * cellSize;
		}

		private void AddCellButton(ColorItem colorItem, Rectangle bounds, MouseEventHandler mouseClick)
		{
			RcColorCellButton cell = new RcColorCellButton();
			// The item's number goes with the colour so that SetSelectColorNumber and the click
			// handlers can find it again.
			cell.SetColor(Color.FromArgb(colorItem.R, colorItem.G, colorItem.B), colorItem.Number);
			cell.Bounds = bounds;
			cell.MouseClick += mouseClick;
			cellButtons.Add(cell);
			Controls.Add(cell);
		}

		public void SetSelectColorNumber(int number)
		{
			foreach(RcColorCellButton cell in cellButtons)
				cell.Checked = cell.GetColorNumber() == number;
		}

		public void SelectColorButton(Color color)
		{
			foreach(RcColorCellButton cell in cellButtons)
				cell.Checked = cell.GetColor().ToArgb() == color.ToArgb();
		}

		public void FocusSelectedCellButton()
		{
			foreach(RcColorCellButton cell in cellButtons)
			{
				// If more than one cell is checked, the focus ends on the last one.
				if(cell.Checked)
					cell.Focus();
			}
		}

		private void CellButton_MouseClick(object sender, MouseEventArgs e)
		{
			RcColorCellButton cell = (RcColorCellButton)sender;
			if(colorRGBMode)
				comboBox.ColorRGBModeValue = cell.GetColor();
			else
				comboBox.SelectColor(cell.GetColorNumber());
			comboBox.HideDropDown();
		}

		private void UserColorCellButton_MouseClick(object sender, MouseEventArgs e)
		{
			// The number is saved before the shared handler selects it and closes the drop-down.
			oldSelectUserColorNumber = ((RcColorCellButton)sender).GetColorNumber();
			CellButton_MouseClick(sender, e);
		}

		private void UserColorButton_Click(object sender, EventArgs e)
		{
			// In RGB mode the button opens the custom colour dialog, placed from this form's
			// screen, and then closes the drop-down.
			if(colorRGBMode)
			{
				comboBox.SetDoropDownSubFormScreenRect(Screen.GetBounds(this));
				comboBox.ShowCustomColorDialogBox();
				comboBox.HideDropDown();
				return;
			}
			// Outside RGB mode it toggles the user colour rows, rebuilds, checks the selected
			// colour again on the new cells, and passes the new bounds to the combo box.
			showUserColors = !showUserColors;
			UpdateControlsSizeAndLocation();
			SetSelectColorNumber(comboBox.GetSelectedColorNumber());
			comboBox.SetDoropDownSubFormScreenRect(Bounds);
		}
	}
}
