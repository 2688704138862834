/*
 * Exposes read-only point-marker properties by casting the resolved native setting to
 * PointMarkerSetting and reading each value through a Module1 helper. Every getter runs
 * EnsureObject first, so a vanished document raises ObjectDisposedException before any native
 * read.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

using Module1 = Library.Module1;

internal unsafe class PointMarkerSettingsClass : PointMarkerSettingsBase
{
	public override ColorItem Color
	{
		get
		{
			EnsureObject();
			// The native value is a color number, which is turned into a ColorItem through the
			// document's color table.
			ColorItem colorByNumber = doc.Colors.GetColorByNumber(Module1.ccap((PointMarkerSetting*)GetNativeSetting()));
			GC.KeepAlive(this);
			return colorByNumber;
		}
	}

	public override ObleTia.WelnoRex.PointMarkerType MarkerType
	{
		get
		{
			EnsureObject();
			ObleTia.WelnoRex.PointMarkerType result = (ObleTia.WelnoRex.PointMarkerType)Module1.ccaq((PointMarkerSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double Angle
	{
		get
		{
			EnsureObject();
			double result = Module1.ccan((PointMarkerSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public override double Size
	{
		get
		{
			EnsureObject();
			double result = Module1.ccao((PointMarkerSetting*)GetNativeSetting());
			GC.KeepAlive(this);
			return result;
		}
	}

	public PointMarkerSettingsClass(DocumentClass doc, FeatureSettingBase* setting)
		: base(doc, setting)
	{
	}

	public PointMarkerSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
		: base(doc, style)
	{
	}

	public PointMarkerSettingsClass(DocumentClass doc)
		: base(doc)
	{
	}

	/// <summary>
	/// This value drives the base class's document-wide lookup through Module1.bxhq and the
	/// collection returned by Styles.
	/// </summary>
	public override FeatureSettingType GetSettingType()
	{
		return FeatureSettingType.FEATURE_SETTING_POINT_MARKER;
	}
}
