/*
 * Binds a dimension settings object to a native feature setting taken from one of three sources
 * chosen by the constructor: a temporary setting obtained from a given native one, a named style,
 * or, when neither is given, the document's current setting of this type. GetNativeSetting picks
 * among them, and EnsureObject, called first by the public members, throws ObjectDisposedException
 * once the document has no native draw document and also checks the style. CopyTo and CopyToShape
 * push this setting into another settings object or a shape through their adaptor interfaces.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    // The settings template's copy for the API type DimensionSettings (the base of DimensionSettingsClass beside it).
    unsafe abstract class NativeSettingWrapper : DimensionSettings, IShapeSettingsClassAdaptor, IDisposable
    {
        protected DocumentClass doc;
        protected ShapeSettingsStyleClass style;
        protected FeatureSettingBase* temporarySetting;

        public NativeSettingWrapper(DocumentClass doc, FeatureSettingBase* setting)
        {
            this.doc = doc;
            // Stores the pointer Module1.byrf returns for setting, not setting itself; with no
            // style here, GetNativeSetting returns this pointer.
            temporarySetting = Module1.byrf(setting);
        }

        public NativeSettingWrapper(DocumentClass doc, ShapeSettingsStyleClass style)
        {
            this.doc = doc;
            this.style = style;
        }

        /// <summary>
        /// With neither style nor temporary setting, GetNativeSetting falls back to the document's
        /// current setting for GetSettingType().
        /// </summary>
        public NativeSettingWrapper(DocumentClass doc)
        {
            this.doc = doc;
        }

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
                // Asks the document for the style collection that matches this wrapper's setting
                // type.
                return doc.GetShapeSettingsStyles(GetSettingType());
            }
        }

        public override void CopyToShape(Shape shape)
        {
            EnsureObject();
            // The wrapper is checked before the argument, so a disposed wrapper throws
            // ObjectDisposedException even when shape is null.
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeClassAdaptor)shape).CopyFromSettings(this);
        }

        /// <summary>
        /// A setting that does not implement IShapeSettingsClassAdaptor throws InvalidCastException
        /// at the cast; otherwise the target is checked and then copies from this native setting
        /// and document.
        /// </summary>
        public override void CopyTo(ShapeSettings setting)
        {
            EnsureObject();
            if (setting == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeSettingsClassAdaptor)setting).EnsureObject();
            ((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
        }

        /// <summary>
        /// Order of choice: no native document gives null; a style gives the style's setting;
        /// otherwise the temporary setting; otherwise Module1.bxhq with the document and
        /// GetSettingType().
        /// </summary>
        public virtual FeatureSettingBase* GetNativeSetting()
        {
            if (GetNativeDrawDocument() == null)
            {
                return null;
            }
            if (style == null && temporarySetting == null)
            {
                return Module1.bxhq(GetNativeDrawDocument(), GetSettingType());
            }
            return style != null ? style.GetNativeSetting() : temporarySetting;
        }

        /// <summary>
        /// The base reports FEATURE_SETTING_TYPE_UNKNOWN, and this value drives both Styles and the
        /// document fallback; derived classes can override it.
        /// </summary>
        public virtual FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.FEATURE_SETTING_TYPE_UNKNOWN;
        }

        public virtual void EnsureObject()
        {
            if (GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            if (style != null)
            {
                style.EnsureObject();
            }
        }

        /// <summary>
        /// Reads doc directly, so doc must be non-null; every constructor sets it from its
        /// argument.
        /// </summary>
        public Draw2dDocument* GetNativeDrawDocument()
        {
            return doc.GetNativeDrawDocument();
        }

        // Copies a setting of the same type in.
        public virtual void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document)
        {
            // A 0 result from CopyFeatureSetting means the copy failed and is reported as
            // ArgumentException; the document argument is not read here.
            EnsureObject();
            if (NativeMethods.CopyFeatureSetting(GetNativeSetting(), setting) == 0)
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Only clears the temporary pointer; afterwards GetNativeSetting uses the style or the
        /// document's current setting.
        /// </summary>
        public sealed override void Dispose()
        {
            temporarySetting = null;
        }
    }
}
