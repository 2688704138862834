/*
 * Wraps a native text feature setting for managed callers and picks its source from how it was
 * constructed: the document-wide text setting, a style's setting, or a stored temporary pointer.
 * Every public member calls EnsureObject before anything else, and EnsureObject throws
 * ObjectDisposedException once GetNativeDrawDocument returns null. CopyTo and CopyToShape push
 * this wrapper's values into another setting or a shape through their adaptor interfaces.
 * GetSettingType is overridden by subclasses and selects both the document lookup and the Styles
 * collection.
 */
using ObleTia.WelnoRex;

namespace VallaTra;

using System;

using MFCMIFC80;

using Module1 = Library.Module1;

internal abstract unsafe partial class TextSettingsBase : TextSettings, IShapeSettingsClassAdaptor, IDisposable
{
	protected DocumentClass doc;

	protected ShapeSettingsStyleClass style;

	/// <summary>
	/// The pointer stays null unless the pointer constructor ran. That null, together with a null
	/// style, is what makes IsDocumentSettings true.
	/// </summary>
	protected FeatureSettingBase* temporarySetting;

	public override Document Document
	{
		get
		{
			EnsureObject();
			return doc;
		}
	}

	public override ShapeSettingsStyleCollection Styles
	{
		get
		{
			EnsureObject();
			ShapeSettingsStyleCollection shapeSettingsStyles = doc.GetShapeSettingsStyles(GetSettingType());
			GC.KeepAlive(this);
			return shapeSettingsStyles;
		}
	}

	public TextSettingsBase(DocumentClass doc, FeatureSettingBase* setting)
	{
		temporarySetting = null;
		this.doc = doc;
		// The field holds the result of Module1.byrf applied to setting, rather than the argument
		// itself.
		temporarySetting = Module1.byrf(setting);
		GC.KeepAlive(this);
	}

	public TextSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
	{
		temporarySetting = null;
		this.doc = doc;
		this.style = style;
	}

	public TextSettingsBase(DocumentClass doc)
	{
		temporarySetting = null;
		this.doc = doc;
	}

	private void Destroy()
	{
		ReleaseNativeSetting();
	}

	public override void CopyToShape(Shape shape)
	{
		EnsureObject();
		if (shape == null)
		{
			throw new ArgumentNullException();
		}
		((IShapeClassAdaptor)shape).CopyFromSettings(this);
	}

	public override void CopyTo(ShapeSettings setting)
	{
		EnsureObject();
		if (setting == null)
		{
			throw new ArgumentNullException();
		}
		((IShapeSettingsClassAdaptor)setting).EnsureObject();
		((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The sources are checked in a fixed order, so a style wrapper never reaches the temporary
	/// pointer. The method returns null if the draw document is gone, and also when no source
	/// matches.
	/// </summary>
	public virtual FeatureSettingBase* GetNativeSetting()
	{
		Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
		if (nativeDrawDocument == null)
		{
			return null;
		}
		if (IsDocumentSettings())
		{
			FeatureSettingBase* result = Module1.bxhq(nativeDrawDocument, GetSettingType());
			GC.KeepAlive(this);
			return result;
		}
		if (IsStyleSettings())
		{
			FeatureSettingBase* result = style.GetNativeSetting();
			GC.KeepAlive(this);
			return result;
		}
		if (IsTemporarySettings())
		{
			return temporarySetting;
		}
		return null;
	}

	public virtual FeatureSettingType GetSettingType()
	{
		return FeatureSettingType.FEATURE_SETTING_TYPE_UNKNOWN;
	}

	public virtual bool IsDocumentSettings()
	{
		if (style == null && temporarySetting == null)
		{
			return true;
		}
		return false;
	}

	public virtual bool IsStyleSettings()
	{
		if (style == null)
		{
			return false;
		}
		return true;
	}

	public virtual void EnsureObject()
	{
		if (GetNativeDrawDocument() == null)
		{
			throw new ObjectDisposedException("");
		}
		if (IsStyleSettings())
		{
			style.EnsureObject();
		}
		else
		{
			IsTemporarySettings();
		}
	}

	public virtual void UpdateNativeSetting(FeatureSettingBase* setting)
	{
		UpdateNativeSetting(setting, null);
	}

	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			Destroy();
		}
		else
		{
			ReleaseNativeSetting();
		}
	}

	public sealed override void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
