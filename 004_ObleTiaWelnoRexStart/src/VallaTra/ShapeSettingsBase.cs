/*
 * Wraps a native feature setting that lives in one of three places: the document's own setting for
 * this setting type, a style, or a temporary pointer. The place is inferred from the fields rather
 * than stored as a kind: a style makes it style settings, and with neither a style nor a temporary
 * pointer it counts as document settings. GetNativeSetting resolves the pointer on each call, and
 * CopyTo passes that pointer to the target's UpdateNativeSetting.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using WinForm = System.Windows.Forms;
	namespace VallaTra
	{
		using ObleTia.WelnoRex;
		using System.Runtime.CompilerServices;
		internal abstract partial class ShapeSettingsBase : ObleTia.WelnoRex.BasicShapeSettings, IShapeSettingsClassAdaptor, IDisposable
		{
			protected DocumentClass doc;
			protected ShapeSettingsStyleClass style;
			protected unsafe FeatureSettingBase* temporarySetting;

			/// <summary>
			/// Stores the pointer returned by Module1.byrf for setting, so IsDocumentSettings
			/// becomes false.
			/// </summary>
			public unsafe ShapeSettingsBase(DocumentClass doc, FeatureSettingBase* setting)
			{
				this.temporarySetting = null;
				this.doc = doc;
				this.temporarySetting = Module1.byrf(setting);
			}
			public unsafe ShapeSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
			{
				this.temporarySetting = null;
				this.doc = doc;
				this.style = style;
			}
			public unsafe ShapeSettingsBase(DocumentClass doc)
			{
				this.temporarySetting = null;
				this.doc = doc;
			}
			private void ReleaseResources()
			{
				this.cggc();
			}
			public override Document Document {
				get {
					this.EnsureObject();
					return this.doc;
				}
			}
			public override ShapeSettingsStyleCollection Styles {
				get {
					this.EnsureObject();
					return this.doc.GetShapeSettingsStyles(this.GetSettingType());
				}
			}
			public override void CopyToShape(Shape shape)
			{
				this.EnsureObject();
				if(shape == null)
				{
						throw new System.ArgumentNullException();
				}
				
				((IShapeClassAdaptor)shape).CopyFromSettings(this);
			}
			/// <summary>
			/// The target is checked for null and validated first, then receives this setting's
			/// native pointer together with this object's native document.
			/// </summary>
			public override unsafe void CopyTo(ShapeSettings setting)
			{
				this.EnsureObject();
				if(setting == null)
				{
						throw new System.ArgumentNullException();
				}
				
				((IShapeSettingsClassAdaptor)setting).EnsureObject();
				((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(this.GetNativeSetting(), this.GetNativeDrawDocument());
			}
			public virtual unsafe FeatureSettingBase* GetNativeSetting()
			{
				Draw2dDocument* nativeDocument = this.GetNativeDrawDocument();
				if(nativeDocument == null)
				{
						return null;
				}
				
				if(this.IsDocumentSettings())
				{
					    return Module1.bxhq(nativeDocument, this.GetSettingType());
				}
				
				if(this.IsStyleSettings())
				{
					return this.style.GetNativeSetting();
				}
				
				if(this.IsTemporarySettings())
				{
						return this.temporarySetting;
				}
				
				return null;
			}
			/// <summary>
			/// The base returns the enum's default value. This type selects both the document
			/// setting that GetNativeSetting reads and the collection that Styles returns.
			/// </summary>
			public virtual FeatureSettingType GetSettingType()
			{
				return default(FeatureSettingType);
			}
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual unsafe bool IsDocumentSettings()
			{
				// Document settings are the fallback when neither a style nor a temporary pointer
				// is held.
				return this.style == null && this.temporarySetting == null;
			}
			[return: MarshalAs(UnmanagedType.U1)]
			public virtual bool IsStyleSettings()
			{
				return this.style != null;
			}
			/// <summary>
			/// Requires a live native document; style settings also run the style's own check.
			/// </summary>
			public virtual unsafe void EnsureObject()
			{
				if(this.GetNativeDrawDocument() == null)
				{
					    throw new System.ObjectDisposedException(objectName:  "");
				}
				
				if(this.IsStyleSettings())
				{
					    this.style.EnsureObject();
					return;
				}
				
				this.IsTemporarySettings();
			}
			public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
			{
				this.UpdateNativeSetting(setting, null);
			}

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if(disposing)
				{
					this.ReleaseResources();
				}
				else
				{
					this.cggc();
				}
			}
			public sealed override void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
	}
