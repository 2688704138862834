/*
 * Reads text formatting from the resolved native setting, cast to TextSetting, through one Module1
 * helper per property: colors, sizes and spacing, alignment, decorations, wrapping and background.
 * Every getter calls EnsureObject first, so once the native draw document is gone each one throws
 * ObjectDisposedException before reading. GetSettingType ties instances to FEATURE_SETTING_TEXT
 * for the base class's document lookup and style collection.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

using Module1 = Library.Module1;

internal unsafe class TextSettingsClass : TextSettingsBase
{
	public override ColorItem Color
	{
		get
		{
			EnsureObject();
			// Color is stored natively as a color number and looked up in the document's color
			// table.
			ColorItem colorByNumber = doc.Colors.GetColorByNumber(Module1.byrl((TextSetting*)GetNativeSetting()));
			GC.KeepAlive(this);
			return colorByNumber;
		}
	}

	public override bool Bold
	{
		get
		{
			EnsureObject();
			// Only a native value of exactly 1 counts as bold. For example, 2 reads false, unlike
			// the flag getters below, which treat any nonzero value as true.
			bool result = Module1.byrj((TextSetting*)GetNativeSetting()) == 1;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double Slant
	{
		get
		{
			EnsureObject();
			double result = Module1.byrk((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool DirectionVertical
	{
		get
		{
			EnsureObject();
			TextOrientType textOrientType = Module1.cbbb((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			// Any orientation other than TEXT_ORIENT_VERTICAL reports false.
			return textOrientType == TextOrientType.TEXT_ORIENT_VERTICAL;
		}
	}

	public override double FontHeight
	{
		get
		{
			EnsureObject();
			double result = Module1.bzqe((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override Alignment Alignment
	{
		get
		{
			EnsureObject();
			// The native value is cast straight to Alignment, so the two enums have to share their
			// numbering.
			Alignment result = (Alignment)Module1.byja((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double WidthScale
	{
		get
		{
			EnsureObject();
			double result = Module1.bzsh((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double Spacing
	{
		get
		{
			EnsureObject();
			double result = Module1.bzsi((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double LineSpacing
	{
		get
		{
			EnsureObject();
			double result = Module1.cbba((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool Outline
	{
		get
		{
			EnsureObject();
			// Nonzero means set, so a native 1 or 255 both give true.
			bool result = Module1.ccnz((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool VerticalReverse
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccoa((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool HorizontalReverse
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccob((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool Underline
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccod((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool Overline
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccof((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool Strikeout
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccoh((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool WordWrap
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccoj((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool ShowBackground
	{
		get
		{
			EnsureObject();
			bool result = Module1.ccol((TextSetting*)GetNativeSetting()) != 0;
			GC.KeepAlive(this);
			return result;
		}
	}

	public override ColorItem BackgroundColor
	{
		get
		{
			EnsureObject();
			// This uses the same color-number lookup as Color, but reads the background value.
			ColorItem colorByNumber = doc.Colors.GetColorByNumber(Module1.ccom((TextSetting*)GetNativeSetting()));
			GC.KeepAlive(this);
			return colorByNumber;
		}
	}

	public override float BackgroundTransparency
	{
		get
		{
			EnsureObject();
			float result = Module1.ccon((TextSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public TextSettingsClass(DocumentClass doc, FeatureSettingBase* setting)
		: base(doc, setting)
	{
	}

	public TextSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
		: base(doc, style)
	{
	}

	public TextSettingsClass(DocumentClass doc)
		: base(doc)
	{
	}

	/// <summary>
	/// Makes the base class fetch the document's text setting through Module1.bxhq and list text
	/// styles in Styles.
	/// </summary>
	public override FeatureSettingType GetSettingType()
	{
		return FeatureSettingType.FEATURE_SETTING_TEXT;
	}

}
