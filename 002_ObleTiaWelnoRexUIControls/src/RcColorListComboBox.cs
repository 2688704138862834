/*
 * A drop-down list of a document's colors, where each row is owner-drawn as a right-aligned
 * number, a color swatch and a localized name. SetColorItemCollection fills the items, either when
 * called directly or through UpdateComboBoxItems. Once SetApplication has subscribed, the
 * application's document-activated and colors-changed events call UpdateComboBoxItems. Entry 0 is
 * the layer entry, and it borrows the look of whichever item matches layerColorNumber, so
 * SetLayerColorNumber only succeeds for a positive number after the items are loaded. Text widths
 * cached by UpdateMaxNameTextWidth size both the drop-down and each row's layout, and they are
 * refreshed whenever the items or the font change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;

namespace ObleTia.WelnoRex.UI.Controls {
	/// <summary>
	/// A ComboBox class that allows the user to select a color.
	/// Items in the ComboBox are updated when the <see cref="ObleTia.WelnoRex.UI.Controls.RcColorListComboBox.UpdateComboBoxItems"/> method is called.
	/// </summary>
	[Description("ObleTia CAD Color List ComboBox"), Designer(typeof(RcColorListComboBoxDesigner))]
	[ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
	public class RcColorListComboBox : ComboBox {
		/// <summary>ObleTia CAD application object.</summary>
		ObleTia.WelnoRex.Application app;
		/// <summary>
		/// True while handlers are attached to app. It stops SetApplication from subscribing twice
		/// and tells Dispose and UpdateComboBoxItems whether an application is connected.
		/// </summary>
		bool setAppEventHandler = false;
		/// <summary>Table of color names.</summary>
		string[] colorNames;
		/// <summary>Size of the color number array.</summary>
		const int systemColorSize = 17;
		/// <summary>
		/// Widest item name in pixels for the current Font, or 0 when no item has a name.
		/// </summary>
		int maxNameTextWidth;
		/// <summary>Maximum value of color number.</summary>
		int maxNumber;
		/// <summary>
		/// Width of one "W", used as a per-character unit when sizing the drop-down.
		/// </summary>
		int oneTextWidth;
		/// <summary>Color number undefined</summary>
		public const int RC_UNDEF_COLORNUMBER = -1;
		/// <summary>
		/// Color number the layer entry displays. RC_UNDEF_COLORNUMBER hides its swatch, and 0 or a
		/// number with no matching item leaves the entry with its own color.
		/// </summary>
		int layerColorNumber = 1;
		bool selectableLayerColorMode = true;

		/// <summary>
		/// Constructor
		/// </summary>
		public RcColorListComboBox() {
			// Only a UI culture named exactly "jp" is reassigned, and to a culture of that same
			// name. InitColorNames then reads resources under whatever UI culture is current.
			string locale = Thread.CurrentThread.CurrentUICulture.Name;
			if(locale == "jp") {
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(locale);
			}
			// Names are loaded once, here, and later culture changes do not reload them.
			InitColorNames();

			// DropDownList blocks free typing, so SelectedItem is either a ColorInfo or null,
			// which the casts below rely on. OwnerDrawFixed sends all painting to
			// ComboBox_DrawItem.
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			DrawItem += new DrawItemEventHandler(this.ComboBox_DrawItem);
			DropDown += new EventHandler(this.rcColorListComboBox_DropDown);
			FontChanged += new EventHandler(this.RcColorListComboBox_FontChanged);
		}

		[System.ComponentModel.CategoryAttribute("ObleTia CAD"),
		Description("Mode that allows you to select the layer color")]
		public bool SelectableLayerColorMode {
			get { return selectableLayerColorMode; }
			set { selectableLayerColorMode = value; }
		}

		/// <summary>Sets the application and subscribes to its events.</summary>
		/// <param name="app">An object of the ObleTia CAD application.</param>
		public void SetApplication(ObleTia.WelnoRex.Application app) {
			// Detaches from the previous application first, so its events no longer reach this
			// control.
			if(setAppEventHandler) {
				RemoveEventHandler();
			}
			this.app = app;
			SetEventHandler();
		}

		/// <summary>
		/// Needs app to be non-null. SetApplication assigns it first.
		/// </summary>
		void SetEventHandler() {
			setAppEventHandler = true;
			app.DocumentActivated +=new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentActivated);
			app.ColorsChanged +=new ObleTia.WelnoRex.ColorsChangedEventHandler(App_ColorsChanged);
			app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
		}

		/// <summary>
		/// Delegates built from the same method and target compare equal, so each -= removes the
		/// matching handler added in SetEventHandler.
		/// </summary>
		void RemoveEventHandler() {
			setAppEventHandler = false;
			app.DocumentActivated -= new ObleTia.WelnoRex.DocumentEventHandler(App_DocumentActivated);
			app.ColorsChanged -= new ObleTia.WelnoRex.ColorsChangedEventHandler(App_ColorsChanged);
			app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
		}

		void App_DocumentActivated(object sender, ObleTia.WelnoRex.DocumentEventArgs e) {
			// A disabled control ignores application events, so its items can be stale when it is
			// enabled again.
			if (!this.Enabled) return;
			ObleTia.WelnoRex.Document doc = e.Document;
			// keepSelectIndex is false, so the selection from the previous document's list is not
			// restored.
			UpdateComboBoxItems(doc, false);
		}

		void App_ColorsChanged(object sender, ObleTia.WelnoRex.ColorsChangedEventArgs e) {
			if (!this.Enabled) return;
			// The event carries no document, so the active document is reloaded and the selected
			// index is kept.
			ObleTia.WelnoRex.Document doc = app.ActiveDocument;
			UpdateComboBoxItems(doc);
		}

		/// <summary>Update the items to be displayed in the ComboBox.</summary>
		/// <param name="doc">Target document.</param>
		/// <param name="keepSelectIndex">Keeps the index of the selected item in the ComboBox.</param>
		public void UpdateComboBoxItems(ObleTia.WelnoRex.Document doc, bool keepSelectIndex = true) {
			// A null document only empties the list; layerColorNumber and the cached widths keep
			// their values.
			if(doc == null) {
				Items.Clear();
				return;
			}
			// Captured before SetColorItemCollection clears the items. For example, index 5 is
			// restored if the new list has 20 items but not if it has 4.
			int index = this.SelectedIndex;
			SetColorItemCollection(doc.Colors);
			if(keepSelectIndex && index < this.Items.Count) {
				this.SelectedIndex = index;
			}
			// The layer color is synced only while an application is connected. If the current
			// layer's color has no item, SetLayerColorNumber returns false and the old value
			// stays.
			if(selectableLayerColorMode && setAppEventHandler) {
				int number = doc.LayerTable.CurrentLayer.Color.Number;
				SetLayerColorNumber(number);
			}
		}

		/// <summary>
		/// Detaches the handlers but keeps the app reference.
		/// </summary>
		void App_ApplicationQuit(object sender, EventArgs e) {
			RemoveEventHandler();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && setAppEventHandler) {
				RemoveEventHandler();
			}
			base.Dispose(disposing);
		}

		private void RcColorListComboBox_FontChanged(object sender, EventArgs e) {
			UpdateMaxNameTextWidth();
		}

		private void rcColorListComboBox_DropDown(object sender, EventArgs e) {
			if(Items.Count > 0) {
				// Allows six "W" widths for the number and swatch plus the widest name. For
				// example, W=10 and a name width of 60 give 120.
				DropDownWidth = this.oneTextWidth * 6 + this.maxNameTextWidth;
			}
		}

		/// <summary>
		/// The array index is the color number: 0 is the layer entry and numbers 1 to 16 have fixed
		/// names.
		/// </summary>
		void InitColorNames() {
			colorNames = new string[systemColorSize];
			colorNames[0] = Properties.Resources.IDS_COLORNAME_LAYER;
			colorNames[1] = Properties.Resources.IDS_COLORNAME_BLACK;
			colorNames[2] = Properties.Resources.IDS_COLORNAME_RED;
			colorNames[3] = Properties.Resources.IDS_COLORNAME_GREEN;
			colorNames[4] = Properties.Resources.IDS_COLORNAME_BULE;
			colorNames[5] = Properties.Resources.IDS_COLORNAME_YELLOW;
			colorNames[6] = Properties.Resources.IDS_COLORNAME_MAGENTA;
			colorNames[7] = Properties.Resources.IDS_COLORNAME_CYAN;
			colorNames[8] = Properties.Resources.IDS_COLORNAME_WHITE;
			colorNames[9] = Properties.Resources.IDS_COLORNAME_DEEPPINK;
			colorNames[10] = Properties.Resources.IDS_COLORNAME_BROWN;
			colorNames[11] = Properties.Resources.IDS_COLORNAME_ORANGE;
			colorNames[12] = Properties.Resources.IDS_COLORNAME_LIGHTGREEN;
			colorNames[13] = Properties.Resources.IDS_COLORNAME_LIGHTBLUE;
			colorNames[14] = Properties.Resources.IDS_COLORNAME_LAVENDER;
			colorNames[15] = Properties.Resources.IDS_COLORNAME_LIGHTGRAY;
			colorNames[16] = Properties.Resources.IDS_COLORNAME_DARKGRAY;
		}

		/// <summary>Set the color item to be displayed in the ComboBox.</summary>
		/// <param name="colors">Collection of color items.</param>
		public void SetColorItemCollection(ObleTia.WelnoRex.ColorItemCollection colors) {
			Items.Clear();
			foreach(ObleTia.WelnoRex.ColorItem color in colors) {
				int number = color.Number;
				// The layer entry is skipped when layer mode is off. Changing
				// SelectableLayerColorMode takes effect only on the next load.
				if(number == 0 && !selectableLayerColorMode) {
					continue;
				}
				// FromArgb with three arguments gives an opaque color.
				System.Drawing.Color col = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
				string name = "";
				// Numbers of 17 and above get an empty name and are drawn with only a number and a
				// swatch.
				if(number < systemColorSize) {
					name = colorNames[number];
				}
				ColorInfo info = new ColorInfo(col, number, name);
				Items.Add(info);
			}
			UpdateMaxNameTextWidth();
		}

		/// <summary>
		/// Linear scan that returns the first match, or null.
		/// </summary>
		ColorInfo FindColorInfo(int number) {
			foreach(ColorInfo info in Items) {
				if(info.number == number) {
					return info;
				}
			}
			return null;
		}

		/// <summary>Change the layer color number.</summary>
		/// <param name="number">Layer color number. This is RC_UNDEF_COLORNUMBER for undefined.</param>
		/// <returns>True if the specified color number exists in the ComboBox.</returns>
		public bool SetLayerColorNumber(int number) {
			// Zero and negative numbers, including RC_UNDEF_COLORNUMBER, are accepted without a
			// lookup, while a positive number must exist among the items. Invalidate repaints the
			// closed box so the layer entry shows the new color.
			if(number > 0 && FindColorInfo(number) == null) {
				return false;
			}
			this.layerColorNumber = number;
			Invalidate();
			return true;
		}

		/// <summary>Set the selected color number.</summary>
		/// <param name="number">Color number.</param>
		/// <returns>True if the specified color number exists in the ComboBox.</returns>
		public bool SelectColor(int number) {
			// Returns true at once when the number is already selected, including
			// RC_UNDEF_COLORNUMBER when nothing is selected.
			if(GetSelectedColorNumber() == number) {
				return true;
			}
			// After the selection is cleared, the loop still searches the items for the number.
			if(number == RC_UNDEF_COLORNUMBER) {
				this.SelectedIndex = -1;
			}
			int count = Items.Count;
			for(int i = 0; i < count; i++) {
				ColorInfo info = (ColorInfo)Items[i];
				if(info.number == number) {
					this.SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>Get the color number of the selected color in the ComboBox.</summary>
		/// <returns>Color number.</returns>
		public int GetSelectedColorNumber() {
			ColorInfo color = (ColorInfo)SelectedItem;
			if(color == null) {
				return RC_UNDEF_COLORNUMBER;
			}
			return color.number;
		}

		/// <summary>
		/// Recomputes maxNumber, maxNameTextWidth and oneTextWidth from every item, using the
		/// current Font.
		/// </summary>
		void UpdateMaxNameTextWidth() {
			maxNumber = 0;
			maxNameTextWidth = 0;
			int count = Items.Count;
			for(int i = 0; i < count; i++) {
				ColorInfo color = (ColorInfo)Items[i];
				if(color.name != "") {
					Size textSize = TextRenderer.MeasureText(color.name, this.Font);
					if(textSize.Width > maxNameTextWidth) {
						maxNameTextWidth = textSize.Width;
					}
				}
				if(color.number > maxNumber) {
					maxNumber = color.number;
				}
			}
			Size oneTextSize = TextRenderer.MeasureText("W", this.Font);
			this.oneTextWidth = oneTextSize.Width;
		}

		// Custom draw for items
		private void ComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
			e.DrawBackground();

			ComboBox combo = (ComboBox)sender;
			bool isedit = false;
			// ComboBoxEdit means the closed box's edit area is being drawn, not a row of the list.
			if((e.State & DrawItemState.ComboBoxEdit) != 0)
				isedit = true;

			// each item contains a ColorInfo
			string numberText = "";
			string nameText = "";
			ColorInfo info = null;
			ColorInfo layerColor = null;

			// The index is -1 when the edit area has nothing selected; info then stays null and
			// only the background is drawn.
			if(e.Index > -1) {
				info = (ColorInfo)combo.Items[e.Index];
				// The layer entry's label gets the matched item's name appended. For example, with
				// layerColorNumber 2 it reads as the layer label followed by "(" + red name + ")".
				if(info.number == 0) {
					if(this.layerColorNumber > 0) {
						layerColor = this.FindColorInfo(this.layerColorNumber);
					}
					nameText = Properties.Resources.IDS_COLORNAME_LAYER;
					if(layerColor != null) {
						if(layerColor.name != "") {
							nameText += "(" + layerColor.name + ")";
						}
					}
				} else {
					numberText = info.number.ToString() + ":";
					if(info.name != "") {
						nameText = info.name;
					}
				}
			}
			if(info == null)  return;

			Rectangle bounds = e.Bounds;

			Rectangle numberRect = bounds;
			// The layer entry has no number column. The 2px offset with zero width makes the
			// swatch start at bounds.X + 3.
			if(info.number == 0) {
				numberRect.Offset(new Point(2, 0));
				numberRect.Width = 0;
			} else {
				string maxNumberText = numberText;
				if(!isedit) {
					// List rows size the number column from a sample, "88:" or "888:" when some
					// number reaches 100, so the columns line up across rows. The edit area
					// measures the real text instead.
					maxNumberText = this.maxNumber >= 100 ? "888:" : "88:";
				}
				Size maxNumberTextSize = TextRenderer.MeasureText(maxNumberText, e.Font);
				numberRect.Width = Math.Min(bounds.Width, maxNumberTextSize.Width);
			}

			System.Drawing.Color foreColor = e.ForeColor;

			if(numberText != "") {
				TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
				TextRenderer.DrawText(e.Graphics, numberText, e.Font, numberRect, foreColor, flags);
			}

			Rectangle colorRect = bounds;
			// The swatch starts just right of the number column and first takes all the remaining
			// width.
			colorRect.X = numberRect.Right + 1;
			colorRect.Width = Math.Max(0, bounds.Width - numberRect.Width);

			if(nameText != "") {
				Rectangle nameRect = bounds;
				TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
				// With an undefined layer color, the name spans the whole row and no swatch is
				// drawn.
				if(info.number == 0 && this.layerColorNumber == RC_UNDEF_COLORNUMBER) {
					colorRect.Width = 0;
				} else {
					// The name column is right-aligned. For example, bounds 0..200, a number
					// column of 30 and maxW 60 give nameRect.X = max(31, 140) = 140, a width of
					// min(170, 60) + 4 = 64, and a swatch width of 170 - 64 = 106.
					int maxW = this.maxNameTextWidth;
					if(isedit) {
						maxW = TextRenderer.MeasureText(nameText, e.Font).Width;
					} else if(info.number == 0) {
						// The layer entry's suffix can make its label wider than any cached name.
						maxW = Math.Max(this.maxNameTextWidth, TextRenderer.MeasureText(nameText, e.Font).Width);
					}
					nameRect.X = Math.Max(numberRect.Right + 1, bounds.X + bounds.Width - maxW);
					nameRect.Width = Math.Max(0, Math.Min(bounds.Width - numberRect.Width, maxW) + 4);
					colorRect.Width = Math.Max(0, colorRect.Width - nameRect.Width);
				}
				TextRenderer.DrawText(e.Graphics, nameText, e.Font, nameRect, foreColor, flags);
			}

			// Displays rectangle of color code
			if(colorRect.Width > 0) {
				// The swatch loses 15% of the row height in width and 10% at the top and bottom.
				// With a height of 20, the width shrinks by 3, Y moves down 2 and the height
				// becomes 16.
				colorRect.Width -= (int)(colorRect.Height * 0.15);
				if(colorRect.Width > 0) {
					int offsety = (int)(colorRect.Height * 0.1);
					colorRect.Y += offsety;
					colorRect.Height -= (offsety * 2);
					if(nameText == "") {
						colorRect.Width -= offsety;
					}

					System.Drawing.Color backColor = info.color;
					// The layer entry is painted in the matched item's color.
					if(info.number == 0 && this.layerColorNumber > 0 && layerColor != null) {
						backColor = layerColor.color;
					}
					Brush brush = new SolidBrush(backColor);
					e.Graphics.FillRectangle(brush, colorRect);
					Pen pen = new Pen(System.Drawing.Color.Black, 1);
					e.Graphics.DrawRectangle(pen, colorRect);
				}
			}

			// Draws a separator across the top of the list row that directly follows the item
			// numbered 16.
			if(!isedit && e.Index >= 1 && ((ColorInfo)combo.Items[e.Index - 1]).number == 16) {
				Pen pen = new Pen(e.ForeColor, 0);
				Point pt1 = new Point(bounds.X, bounds.Top);
				Point pt2 = new Point(bounds.Right, pt1.Y);
				e.Graphics.DrawLine(pen, pt1, pt2);
				pen.Dispose();
			}

			e.DrawFocusRectangle();
		}

		/// <summary>
		/// This method initializes the window component
		/// </summary>
		private void InitializeComponent() {
            this.SuspendLayout();
            this.ResumeLayout(false);

		}

		/// <summary>Designer that hides properties not meant to be edited.</summary>
		internal class RcColorListComboBoxDesigner : ParentControlDesigner {
			/// <summary>
			/// Hides properties the control sets itself, such as DrawMode, DropDownStyle and Items,
			/// so the designer cannot override them.
			/// </summary>
			protected override void PreFilterProperties(IDictionary properties) {
				base.PreFilterProperties(properties);
				properties.Remove("AutoCompleteCustomSource");
				properties.Remove("AutoCompleteMode");
				properties.Remove("AutoCompleteSource");
				properties.Remove("FormatString");
				properties.Remove("FormattingEnabled");
				properties.Remove("DrawMode");
				properties.Remove("DropDownStyle");
				properties.Remove("Items");
				properties.Remove("Tag");
				properties.Remove("DisplayMember");
				properties.Remove("ValueMember");
			}

			public RcColorListComboBoxDesigner() {
			}
		}

		/// <summary>Information on a color item.</summary>
		private class ColorInfo {
			/// <summary>
			/// Opaque RGB of the entry.
			/// </summary>
			public System.Drawing.Color color;
			public int number;
			/// <summary>
			/// Empty for numbers of 17 and above, and tested against "" when drawing and measuring.
			/// </summary>
			public string name;

			public ColorInfo(System.Drawing.Color color, int number, string colorName) {
				this.color = color;
				this.number = number;
				name = colorName;
			}
		}
	}
}
