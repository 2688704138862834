/*
 * Supplies a dark palette for tool strips and menus by overriding the color properties of
 * RcProfessionalColorTable. Only a few base colors are built from literals, and most other
 * properties return one of them, so changing a base color changes every property that reads from
 * it. Each getter is expression-bodied and builds its Color on every read, so there is no cached
 * state.
 */
using System.Drawing;
using System.Windows.Forms;

public class RcProfessionalColorTableVS2013Dark : RcProfessionalColorTable
{
	// Главное меню
	public override Color ToolStripBackground => ColorTranslator.FromWin32(0x302D2D); // #2D2D30
	/// <summary>
	/// FromWin32 reads the literal as 0x00BBGGRR, so the bytes are reversed from the hex comment:
	/// 0x1B1B1B is gray and reads the same either way.
	/// </summary>
	public override Color ToolStripDropDownBackground => ColorTranslator.FromWin32(0x1B1B1B); // #1B1B1B

	// Пункты меню
	public override Color MenuItemSelected => ColorTranslator.FromWin32(0x343333); // #333334
	/// <summary>
	/// Making the border equal to the selection fill hides the outline of a hovered item;
	/// ButtonSelectedHighlight and its siblings also read this value.
	/// </summary>
	public override Color MenuItemBorder => MenuItemSelected; // Цвет призрачной границы пунктов
	public override Color MenuBorder => ToolStripDropDownBackground; // Цвет рамки выпадающих меню

	// Разделители
	public override Color SeparatorDark => ColorTranslator.FromWin32(0x302D2D);
	public override Color SeparatorLight => SeparatorDark; // #2D2D30

	// Градиент вертикального ImageMargin
	public override Color ImageMarginGradientBegin => ToolStripDropDownBackground;
	public override Color ImageMarginGradientMiddle => ToolStripDropDownBackground;
	public override Color ImageMarginGradientEnd => ToolStripDropDownBackground;

	// Фон элемента, отмеченного флагом
	public override Color CheckBackground => MenuItemSelected;
	/// <summary>
	/// This gray is used for grips, the tool strip border, several button borders and the
	/// pressed-button gradient.
	/// </summary>
	public override Color ButtonSelectedBorder => ColorTranslator.FromWin32(0x999999); // #999999

	// Фон флага
	public override Color CheckSelectedBackground => ColorTranslator.FromWin32(0x515151); // #515151
	public override Color CheckPressedBackground => CheckSelectedBackground;

	// Градиент наведённого элемента
	public override Color MenuItemSelectedGradientBegin => ColorTranslator.FromWin32(0x515151);
	/// <summary>
	/// Equal begin and end colors give a flat fill with no visible gradient.
	/// </summary>
	public override Color MenuItemSelectedGradientEnd => MenuItemSelectedGradientBegin; // #515151

	// Градиент пункта меню, по которому щёлкнули, чтобы развернуть его подменю
	public override Color MenuItemPressedGradientBegin => ToolStripDropDownBackground;
	public override Color MenuItemPressedGradientEnd => MenuItemPressedGradientBegin; // #1b1b1b

	// Кнопка перемещения панелей инструментов
	public override Color GripDark => ButtonSelectedBorder;
	public override Color GripLight => GripDark; // #999999

	// border на panel'е
	public override Color ToolStripBorder => ButtonSelectedBorder;

	/// <summary>
	/// MenuItemBorder resolves to MenuItemSelected, so these highlights follow the menu selection
	/// color.
	/// </summary>
	public override Color ButtonSelectedHighlight => MenuItemBorder;
	public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;

	public override Color ButtonPressedHighlight => MenuItemBorder;
	public override Color ButtonPressedHighlightBorder => ButtonSelectedBorder;

	public override Color ButtonCheckedHighlight => MenuItemBorder;
	public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;

	public override Color ButtonPressedBorder => ButtonSelectedBorder;

	// Выделенные кнопки
	public override Color ButtonSelectedGradientBegin => CheckSelectedBackground;
	public override Color ButtonSelectedGradientMiddle => ButtonSelectedGradientBegin;
	public override Color ButtonSelectedGradientEnd => ButtonSelectedGradientBegin;

	// Градиент нажатой кнопки
	public override Color ButtonPressedGradientBegin => ButtonSelectedBorder;
	/// <summary>
	/// All three gradient stops read Begin, so a pressed button is a solid #999999.
	/// </summary>
	public override Color ButtonPressedGradientMiddle => ButtonPressedGradientBegin;
	public override Color ButtonPressedGradientEnd => ButtonPressedGradientBegin;
}
