/*
 * Provides a color picker combo box for CAD documents whose drop-down is a grid of color cells
 * (RcColorCellsForm) rather than a list. In number mode the items are ColorInfo entries built from
 * a document's color table, and entry 0 stands for the current layer's color. In RGB mode the list
 * is empty and a single Color value is shown and edited. Once SetApplication has been called, the
 * control follows document activation and color-table changes. ShowDropDown saves the current
 * choice, and DropDownClosed compares against it to decide whether to raise
 * SelectionChangeCommitted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using ObleTia.WelnoRex;

namespace ObleTia.WelnoRex.UI.Controls
{
	/// <summary>
	/// RcColorComboBox
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(ComboBox))]
	[Description("ObleTia CAD Color ComboBox")]
	public class RcColorComboBox : RcDoropDownFormComboBox
	{
		private Application app = null;
		private RcColorCellsForm rcColorCellsForm = null;
		private ColorItemCollection rcColorTable = null;
		private string[] colorNames = null;
		private bool setAppEventHandler = false ;
		private const int systemColorSize = 17 ;
		private int  layerColorNumber = 1;
		public const int RC_UNDEF_COLORNUMBER = -1;
		private int  oldSelectedColorNumber = RC_UNDEF_COLORNUMBER;
		private Color oldColorRGBModeValue = Color.Empty;
		private int maxNumber;
		internal const float RC_COLOR_CELL_BUTTON_FONTHEIGTH_RATIO = 1.65f ;
		bool selectableLayerColorMode = true;
		bool colorRGBMode = false;
		Color colorRGBModeValue  = Color.FromArgb(0, 0, 0);
		
		public RcColorComboBox()
		{
			String preCultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name ;
			if(preCultureName == "jp")
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(preCultureName) ;
			InitColorNames();
			rcColorCellsForm = new RcColorCellsForm(this);
			this.DropDownHeight = 1;
			this.ComboBoxDropDownListStyle = true ;
			DrawMode = DrawMode.OwnerDrawFixed ;
			DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
			DropDownClosed += new EventHandler(RcColorComboBox_DropDownClosed);
		}
		
		[Category("ObleTia CAD"), Description("Mode that allows you to select the layer color")]
		public bool SelectableLayerColorMode {
			get { return selectableLayerColorMode;}
			set { selectableLayerColorMode = value;}
		}

		[Category("ObleTia CAD"), Description("Mode to set the color in RGB")]
		public bool ColorRGBMode {
			get { return colorRGBMode;}
			// The mode changes only while the list is empty, and once the mode is on, any items
			// are cleared. Turning RGB mode on after items were loaded is ignored, and the items
			// stay.
			set { 
				if(Items.Count == 0)
					colorRGBMode = value;
				if(colorRGBMode)
					Items.Clear();
			}
		}
		
		[Category("ObleTia CAD"), Description("Color value in the mode to set the color in RGB")]
		public Color ColorRGBModeValue {
			get { return colorRGBModeValue;}
			set { 
				// Setting the same color does nothing: no repaint and no event. In RGB mode, a
				// real change raises SelectedValueChanged, since there is no selected item whose
				// change would raise it.
				if(colorRGBModeValue == value)
					return ;
				colorRGBModeValue = value;
				Invalidate();
				if(colorRGBMode)
				{
					EventArgs args = EventArgs.Empty ;
					OnSelectedValueChanged(args) ;
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			// Removing the handlers here stops the application's events from calling into a
			// disposed control.
			if(disposing)
			{
				if(setAppEventHandler && app != null)
					RemoveEventHandler();
				if(rcColorCellsForm != null)
					rcColorCellsForm.Dispose();
			}
			base.Dispose(disposing);
		}
		
		public void SetApplication(Application app)
		{
			// Handlers on a previously set application are removed first, so the control is never
			// subscribed twice. app must not be null, because SetEventHandler subscribes to its
			// events right away.
			if(setAppEventHandler)
				RemoveEventHandler();
			this.app = app;
			SetEventHandler();
			if(rcColorCellsForm != null)
				rcColorCellsForm.SetApplication(app);
		}

		private void SetEventHandler()
		{
			setAppEventHandler = true ;
			app.DocumentActivated += new DocumentEventHandler(App_DocumentActivated);
			app.ColorsChanged += new ColorsChangedEventHandler(App_ColorsChanged);
			app.ApplicationQuit += new EventHandler(App_ApplicationQuit);
		}

		private void RemoveEventHandler()
		{
			setAppEventHandler = false ;
			app.DocumentActivated -= new DocumentEventHandler(App_DocumentActivated);
			app.ColorsChanged -= new ColorsChangedEventHandler(App_ColorsChanged);
			app.ApplicationQuit -= new EventHandler(App_ApplicationQuit);
		}

		private void App_ApplicationQuit(object sender, EventArgs e)
		{
			// After this, the flag is false, so Dispose does not touch the application again.
			RemoveEventHandler();
		}

		private void App_DocumentActivated(object sender, DocumentEventArgs e)
		{
			// Disabled controls and RGB mode ignore document changes. A newly activated document
			// rebuilds the list without keeping the old index, since it has its own color table.
			if(!this.Enabled)
				return;
			if(colorRGBMode)
				return;
			Document document = e.Document;
			UpdateComboBoxItems(document, false) ;
		}

		private void App_ColorsChanged(object sender, ColorsChangedEventArgs e)
		{
			if(!this.Enabled)
				return;
			if(colorRGBMode)
				return ;
			Document document = app.ActiveDocument;
			UpdateComboBoxItems(document) ;
		}

		/// <summary>
		/// A null document empties the list. Otherwise the list is rebuilt, and on request the
		/// previous index is restored if it still fits: index 20 with 17 new items leaves nothing
		/// selected. The layer color is read only when an application is attached.
		/// </summary>
		public void UpdateComboBoxItems(Document doc, bool keepSelectIndex = true)
		{
			if(doc == null)
			{
				Items.Clear();
				return;
			}
			int preSelectIndex = this.SelectedIndex;
			this.SetColorItemCollection(doc.Colors);
			if(keepSelectIndex && preSelectIndex < Items.Count)
				this.SelectedIndex = preSelectIndex ;

			if(selectableLayerColorMode && setAppEventHandler)
			{
				int layerColorNumber = doc.LayerTable.CurrentLayer.Color.Number;
				SetLayerColorNumber(layerColorNumber) ;
			}
		}

		public override void ShowDropDown()
		{
			// The form takes this control's font, colors and modes and lays itself out before it
			// is assigned as DropDownControl.
			rcColorCellsForm.FormBorderStyle = FormBorderStyle.None ;
			rcColorCellsForm.Font = this.Font;
			rcColorCellsForm.ForeColor = this.ForeColor;
			rcColorCellsForm.BackColor = this.BackColor;
			rcColorCellsForm.colorRGBMode = this.colorRGBMode;
			rcColorCellsForm.SelectableLayerColorMode  = this.selectableLayerColorMode; 
			rcColorCellsForm.UpdateControlsSizeAndLocation();
			DropDownControl = rcColorCellsForm;
			// The current choice is saved here so DropDownClosed can tell whether the user changed
			// it.
			if(!colorRGBMode)
			{
				int colorNumber = GetSelectedColorNumber() ;
				oldSelectedColorNumber = colorNumber ;
				rcColorCellsForm.SetSelectColorNumber(colorNumber) ;
				rcColorCellsForm.oldSelectUserColorNumber  = RcColorComboBox.RC_UNDEF_COLORNUMBER ;
			}
			else
			{
				oldColorRGBModeValue = colorRGBModeValue ;
				rcColorCellsForm.SelectColorButton(this.colorRGBModeValue) ;
			}
			base.ShowDropDown();
			rcColorCellsForm.FocusSelectedCellButton();
			this.Invalidate();
		}

		private void RcColorComboBox_DropDownClosed(object sender, EventArgs e)
		{
			bool isChanged = false;
			// SelectionChangeCommitted is raised only on a real change. Opening on number 5 and
			// closing on 5 raises nothing.
			if(!colorRGBMode)
			{
				int colorNumber = GetSelectedColorNumber() ;
				if(oldSelectedColorNumber != colorNumber)
					isChanged = true ; 
			}
			else
			{
				if(oldColorRGBModeValue != colorRGBModeValue)
					isChanged = true ; 
			}
			if(isChanged)
				OnSelectionChangeCommitted(e);
		}

		private void InitColorNames()
		{
			// Array indices equal color numbers: 0 is the layer entry, and 1 to 16 are named
			// system colors.
			colorNames = new string[systemColorSize] ;
			colorNames[0] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LAYER;
			colorNames[1] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_BLACK;
			colorNames[2] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_RED;
			colorNames[3] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_GREEN;
			colorNames[4] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_BULE;
			colorNames[5] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_YELLOW;
			colorNames[6] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_MAGENTA;
			colorNames[7] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_CYAN;
			colorNames[8] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_WHITE;
			colorNames[9] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_DEEPPINK;
			colorNames[10] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_BROWN;
			colorNames[11] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_ORANGE;
			colorNames[12] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LIGHTGREEN;
			colorNames[13] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LIGHTBLUE;
			colorNames[14] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LAVENDER;
			colorNames[15] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LIGHTGRAY;
			colorNames[16] = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_DARKGRAY;
		}

 		public void SetColorItemCollection(ColorItemCollection colors)
		{
			// The list is cleared and the table reference stored before the null check, so passing
			// null leaves an empty list and a null table.
			Items.Clear();
			rcColorTable = colors;
			if(colors == null)
				return;
			foreach(ColorItem colorInfo in colors)
			{
				int number = colorInfo.Number;
				// Entry 0, the layer color, is skipped unless layer colors are selectable. Numbers
				// of 17 or more, such as 42, get an empty name.
				if(number == 0 && !selectableLayerColorMode)
					continue;
				Color color = Color.FromArgb(colorInfo.R, colorInfo.G, colorInfo.B) ;
				string name = "";
				if(number <systemColorSize)
					name = colorNames[number] ;
				ColorInfo info = new ColorInfo(color, number, name);
				Items.Add(info);
			}
		}

		public ColorItemCollection GetColorItemCollection()
		{
			return rcColorTable ;
		}

		ColorInfo FindColorInfo(int number)
		{
			// Searches the current items in order and returns the first match, or null if there is
			// none.
			foreach(ColorInfo info in Items)
			{
				if(info.number == number)
				{
					return info;
				}
			}
			return null ;
		}

		public bool SetLayerColorNumber(int number)
		{
			if(colorRGBMode)
				return false;
			// A positive number must be in the list. Zero and negative numbers such as
			// RC_UNDEF_COLORNUMBER are accepted without a lookup. The repaint updates the layer
			// entry's swatch.
			if(number > 0 && FindColorInfo(number) == null)
				return false;
			layerColorNumber = number;
			Invalidate() ;
			return true ;
		}

		public bool SelectColor(int number)
		{
			if(colorRGBMode)
				return false;
			// A number that is already selected counts as success without touching SelectedIndex.
			// RC_UNDEF_COLORNUMBER clears the selection, after which the search returns false
			// unless an item carries that number.
			if(GetSelectedColorNumber() == number)
				return true ;
			if(number == RC_UNDEF_COLORNUMBER)
				SelectedIndex = -1;
			for(int n = Items.Count, i = 0; i < n; i++)
			{
				if(((ColorInfo)Items[i]).number == number)
				{
					SelectedIndex = i;
					return true ;
				}
			}
			return false;
		}

		public int GetSelectedColorNumber()
		{
			if(colorRGBMode)
				return RC_UNDEF_COLORNUMBER;
			ColorInfo colorInfo = (ColorInfo)SelectedItem;
			if(colorInfo == null)
				return RC_UNDEF_COLORNUMBER;
			return colorInfo.number;
		}

		public Color  GetSelectedColor()
		{
			Color color = Color.Empty ;
			if(!colorRGBMode)
			{
				ColorInfo colorInfo = (ColorInfo)SelectedItem;
				if(colorInfo != null)
					color = colorInfo.color;
			}
			else
			{
				color = colorRGBModeValue;
			}
			return color;
		}

		class ColorInfo
		{
			public Color color;
			public int number;
			public string name;
			public ColorInfo(Color color, int number, string colorName)
			{
				this.color = color;
				this.number = number ;
				this.name = colorName;
			}
		}

		internal void ShowCustomColorDialogBox()
		{
			RcColorDialog rcColorDialog = new RcColorDialog();
			// The current RGB value, converted to a Win32 COLORREF, seeds the dialog's custom
			// colors. Choosing OK goes through the ColorRGBModeValue setter, so the control
			// repaints and may raise SelectedValueChanged.
			int results = System.Drawing.ColorTranslator.ToWin32(this.ColorRGBModeValue);
			rcColorDialog.CustomColors = new int[]{results};
			if(rcColorDialog.ShowDialog() == DialogResult.OK)
				this.ColorRGBModeValue = rcColorDialog.Color;
			rcColorDialog.Dispose();
		}

		private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if(colorRGBMode)
			{
				ComboBox_colorRGBMode_DrawItem(sender, e);
				return;
			}
			e.DrawBackground() ;
			ComboBox comboBox = (ComboBox)sender;
			
			bool isComboBoxEditArea = false ;
			if((e.State & DrawItemState.ComboBoxEdit) != 0)
				isComboBoxEditArea = true ;
			
			// In number mode only the closed box is painted; rows of the list are left blank.
			if(!isComboBoxEditArea)
				return ;
			
			string colorNumberText = "";
			string colorNameText = "";
			ColorInfo colorInfo = null;
			ColorInfo layerColorInfo = null;
			if(e.Index  > -1)
			{
				colorInfo = (ColorInfo)comboBox.Items[e.Index] ;
				// The layer entry shows the localized layer word, plus the current layer color's
				// name in parentheses when it has one. Other entries show their number with a
				// colon, such as 12:, and their name.
				if(colorInfo.number == 0)
				{
					if(layerColorNumber > 0)
					{
						layerColorInfo = FindColorInfo(layerColorNumber) ;
					}
					colorNameText = ObleTia.WelnoRex.UI.Controls.Properties.Resources.IDS_COLORNAME_LAYER ;
					if(layerColorInfo != null && layerColorInfo.name != "")
						colorNameText += "(" + layerColorInfo.name  + ")";
				}
				else
				{
					colorNumberText = colorInfo.number.ToString() + ":" ;
					if(colorInfo.name != "")
						colorNameText = colorInfo.name ;
				} 
			}
			if(colorInfo == null)
				return ;

			Rectangle drawRect = e.Bounds;
			Rectangle colorNumberRect = drawRect;
			Color colorNumberColor ;
			// The layer entry has no number column: a zero-width rectangle two pixels in, so the
			// name and swatch start right after it.
			if(colorInfo.number == 0)
			{
				colorNumberRect.Offset(new System.Drawing.Point(2,0));
				colorNumberRect.Width = 0 ;
			}
			else
			{
				string text = colorNumberText;
				if(!isComboBoxEditArea)
					text = maxNumber >= 100 ? "888:" : "88:" ;
				Size textSize = TextRenderer.MeasureText(text, e.Font);
				colorNumberRect.Width = Math.Min(drawRect.Width, textSize.Width);
			}
			colorNumberColor = e.ForeColor;
			{
				if(colorNumberText != "")
				{
					TextFormatFlags textFormat = TextFormatFlags.Right | TextFormatFlags.VerticalCenter ;
					TextRenderer.DrawText(e.Graphics, colorNumberText, e.Font, colorNumberRect, colorNumberColor, textFormat);
				}
			}

			Rectangle rcFillArea = drawRect;
			rcFillArea.X = colorNumberRect.Right + 1;
			rcFillArea.Width = Math.Max(0, drawRect.Width - colorNumberRect.Width);
			if(colorNameText != "")
			{
				Rectangle colorNameRect = drawRect;
				TextFormatFlags textFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter ;
				int colorNameWidth = TextRenderer.MeasureText(colorNameText, e.Font).Width;
				// When no layer color is known, the layer entry shows only its text across the
				// row. Otherwise the name is right-aligned. Example: a 120-wide row, a 24-wide
				// number and a 40-wide name put the name at X 80, 44 wide, and leave a swatch 52
				// wide from X 25.
				if(colorInfo.number == 0 && layerColorNumber == RC_UNDEF_COLORNUMBER)
				{
					rcFillArea.Width = 0 ;
				}
				else
				{
					colorNameRect.X = Math.Max(colorNumberRect.Right + 1, drawRect.X + drawRect.Width - colorNameWidth);
					colorNameRect.Width = Math.Max(0, Math.Min(drawRect.Width - colorNumberRect.Width, colorNameWidth) + 4);
					rcFillArea.Width = Math.Max(0, rcFillArea.Width - colorNameRect.Width); 
				}
				TextRenderer.DrawText(e.Graphics, colorNameText, e.Font, colorNameRect, colorNumberColor, textFormat);
			}

			if(rcFillArea.Width > 0)
			{
				// The swatch loses 15% of the row height on the right and 10% at top and bottom.
				// In a 20-high row, 52 becomes 49 wide and 16 high, and rows without a name lose
				// another 2 pixels.
				rcFillArea.Width  -= (int)(rcFillArea.Height * 0.15) ;
				if(rcFillArea.Width > 0)
				{
					int vMargin = (int)(rcFillArea.Height * 0.1f);
					rcFillArea.Y += vMargin ;
					rcFillArea.Height -= vMargin * 2 ;
					if(colorNameText == "")
						rcFillArea.Width -= vMargin ;
					Color fieldAreaColor = colorInfo.color ;
					// The layer entry's swatch shows the current layer's color when that color is
					// found, and the entry's own color otherwise.
					if(colorInfo.number == 0 && layerColorNumber > RC_UNDEF_COLORNUMBER)
					{
						if(layerColorInfo != null)
							fieldAreaColor = layerColorInfo.color ;
					}
					Brush colorBrush = new SolidBrush(fieldAreaColor);
					e.Graphics.FillRectangle(colorBrush, rcFillArea) ;
					
					Pen blackPc = new Pen(Color.Black, 1);
					e.Graphics.DrawRectangle(blackPc, rcFillArea);
				}
			}
			e.DrawFocusRectangle();
		}
	
		private void ComboBox_colorRGBMode_DrawItem(object sender, DrawItemEventArgs e)
		{
			// RGB mode draws only the edit area with no selected item (index -1), as the list has
			// no items. The swatch is inset on every side by a fifth of the row height.
			if(e.Index != -1)
				return ;
			e.DrawBackground() ;
			ComboBox comboBox = (ComboBox)sender;
			
			bool isComboBoxEditArea = false ;
			if((e.State & DrawItemState.ComboBoxEdit) != 0)
				isComboBoxEditArea = true ;
			
			if(!isComboBoxEditArea)
				return ;
			
			Rectangle drawRect = e.Bounds;
			int vMargin = (int)(drawRect.Height*0.2);
			drawRect.Inflate(-vMargin, -vMargin) ;
			if(drawRect.Width > 0)
			{
				Brush colorBrush = new SolidBrush(colorRGBModeValue);
				e.Graphics.FillRectangle(colorBrush, drawRect) ;
				
				Pen blackPc = new Pen(Color.Black, 1);
				e.Graphics.DrawRectangle(blackPc, drawRect);
			}
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Removes the list, auto-complete, formatting and tag properties from the Properties
		/// window.
		/// </summary>
		internal class RcColorComboBoxDesigner : ParentControlDesigner
		{
			protected override void PreFilterProperties(IDictionary properties) 
			{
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
		}
	}
}
