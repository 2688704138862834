/*
 * Overrides many more colours than the sibling tables. Seven properties return fixed Win32 values,
 * and every other override here is an alias of one of them, so editing one of those seven
 * recolours every property chained to it. Several begin, middle and end gradient stops point at
 * the same colour, so the base renderer paints those areas as flat fills.
 */
using System;
using System.Drawing;
using ObleTia.WelnoRex.Library;

public class RcProfessionalColorTableVS2012Dark : RcProfessionalColorTable
{
    public override Color ToolStripBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(3157293);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Feeds MenuBorder, all three image-margin colours and both pressed menu-item gradient stops.
    /// </summary>
    public override Color ToolStripDropDownBackground
    {
        get
        {
            Color result = ColorTranslator.FromWin32(1776411);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Feeds MenuItemBorder and CheckBackground, and through MenuItemBorder the selected, pressed
    /// and checked button highlights.
    /// </summary>
    public override Color MenuItemSelected
    {
        get
        {
            Color result = ColorTranslator.FromWin32(3420979);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// The border equals the selected fill, so a hovered menu item shows no separate border colour.
    /// </summary>
    public override Color MenuItemBorder => MenuItemSelected;

    public override Color MenuBorder => ToolStripDropDownBackground;

    public override Color SeparatorDark
    {
        get
        {
            // Same literal as ToolStripBackground but a separate constant, so changing one does
            // not change the other; SeparatorLight follows this one.
            Color result = ColorTranslator.FromWin32(3157293);
            GC.KeepAlive(this);
            return result;
        }
    }

    public override Color SeparatorLight => SeparatorDark;

    public override Color ImageMarginGradientBegin => ToolStripDropDownBackground;

    public override Color ImageMarginGradientMiddle => ToolStripDropDownBackground;

    public override Color ImageMarginGradientEnd => ToolStripDropDownBackground;

    public override Color CheckBackground => MenuItemSelected;

    /// <summary>
    /// Feeds both grip colours, ToolStripBorder, every button highlight border, ButtonPressedBorder
    /// and all three pressed-button gradient stops.
    /// </summary>
    public override Color ButtonSelectedBorder
    {
        get
        {
            Color result = ColorTranslator.FromWin32(10066329);
            GC.KeepAlive(this);
            return result;
        }
    }

    public override Color CheckSelectedBackground
    {
        get
        {
            // Shares its value with MenuItemSelectedGradientBegin only by repeating the literal;
            // CheckPressedBackground and the three selected-button gradient stops follow this
            // property.
            Color result = ColorTranslator.FromWin32(5329233);
            GC.KeepAlive(this);
            return result;
        }
    }

    public override Color CheckPressedBackground => CheckSelectedBackground;

    public override Color MenuItemSelectedGradientBegin
    {
        get
        {
            Color result = ColorTranslator.FromWin32(5329233);
            GC.KeepAlive(this);
            return result;
        }
    }

    public override Color MenuItemSelectedGradientEnd => MenuItemSelectedGradientBegin;

    public override Color MenuItemPressedGradientBegin => ToolStripDropDownBackground;

    public override Color MenuItemPressedGradientEnd => MenuItemPressedGradientBegin;

    public override Color GripDark => ButtonSelectedBorder;

    public override Color GripLight => GripDark;

    public override Color ToolStripBorder => ButtonSelectedBorder;

    public override Color ButtonSelectedHighlight => MenuItemBorder;

    public override Color ButtonSelectedHighlightBorder => ButtonSelectedBorder;

    public override Color ButtonPressedHighlight => MenuItemBorder;

    public override Color ButtonPressedHighlightBorder => ButtonSelectedBorder;

    public override Color ButtonCheckedHighlight => MenuItemBorder;

    public override Color ButtonCheckedHighlightBorder => ButtonSelectedBorder;

    public override Color ButtonPressedBorder => ButtonSelectedBorder;

    public override Color ButtonSelectedGradientBegin => CheckSelectedBackground;

    public override Color ButtonSelectedGradientMiddle => ButtonSelectedGradientBegin;

    public override Color ButtonSelectedGradientEnd => ButtonSelectedGradientBegin;

    public override Color ButtonPressedGradientBegin => ButtonSelectedBorder;

    public override Color ButtonPressedGradientMiddle => ButtonPressedGradientBegin;

    public override Color ButtonPressedGradientEnd => ButtonPressedGradientBegin;
}
