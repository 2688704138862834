/*
 * Wraps leader settings in a managed object that reads from one of three native sources, chosen by
 * the constructor: the document's own settings, a style object, or a temporary pointer. On every
 * call GetNativeSetting tries document settings first, then style, then temporary. Public members
 * first check the object with EnsureObject, which throws when the native document is gone. The
 * base GetSettingType returns 0, and subclasses override it to pick which document setting and
 * style collection apply.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal abstract partial class LeadSettingsBase : LeadSettings, IShapeSettingsClassAdaptor, IDisposable
    {
        /// <summary>
        /// Used for style lookups here and for colour, linetype and linewidth tables in derived
        /// classes.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// A non-null style makes this object style settings, which take precedence over
        /// temporarySetting.
        /// </summary>
        protected ShapeSettingsStyleClass style;
        /// <summary>
        /// Set only by the pointer constructor; while style is null it marks the object as
        /// temporary settings.
        /// </summary>
        protected unsafe FeatureSettingBase* temporarySetting;

        /// <summary>
        /// Stores the result of Module1.byrf(setting) rather than the argument itself, and leaves
        /// style null.
        /// </summary>
        public unsafe LeadSettingsBase(DocumentClass doc, FeatureSettingBase* setting)
        {
            this.temporarySetting = null;
            this.doc = doc;
            this.temporarySetting = Module1.byrf(setting);
            GC.KeepAlive(this);
            return;
		}

        /// <summary>
        /// A null style here leaves both sources empty, so the object reads document settings.
        /// </summary>
        public unsafe LeadSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
        {
            this.temporarySetting = null;
            this.doc = doc;
            this.style = style;
            return;
		}

        /// <summary>
        /// With no style and no pointer, IsDocumentSettings is true.
        /// </summary>
        public unsafe LeadSettingsBase(DocumentClass doc)
        {
            this.temporarySetting = null;
            this.doc = doc;

            return;
        }

        private void ReleaseManaged()
        {
            this.cghe();
            return;
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                // Validated before returning, so disposed objects throw.
                EnsureObject();
                return this.doc;
            }
        }

        public override ObleTia.WelnoRex.ShapeSettingsStyleCollection Styles
        {
            get
            {
                EnsureObject();
                // The collection depends on GetSettingType, which is 0 unless a subclass overrides
                // it.
                ObleTia.WelnoRex.ShapeSettingsStyleCollection styles = this.doc.GetShapeSettingsStyles(GetSettingType()) ;
                GC.KeepAlive(this);
                return styles;
            }
        }

        public override void CopyToShape(ObleTia.WelnoRex.Shape shape)
        {
            // A disposed object throws ObjectDisposedException before the null test; the shape has
            // to implement IShapeClassAdaptor, or the cast fails.
            this.EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeClassAdaptor)(object) shape).CopyFromSettings(this);
        }
        public override unsafe void CopyTo(ObleTia.WelnoRex.ShapeSettings setting)
        {
            // Checks this object, then the argument, then the target, and only then copies this
            // object's native setting and draw document into the target.
            EnsureObject();
            if (setting == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeSettingsClassAdaptor)(object) setting).EnsureObject();
            ((IShapeSettingsClassAdaptor)(object)setting).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
            GC.KeepAlive(this);
        }

        public virtual unsafe FeatureSettingBase* GetNativeSetting()
        {
            // If the native document is null, the method returns null straight away; otherwise the
            // source is picked in the order document, style, temporary.
            Draw2dDocument* document = GetNativeDrawDocument();
            if (document == null)
            {
                return null;
            }
            if (this.IsDocumentSettings())
            {
                FeatureSettingBase* documentSetting = Module1.bxhq(document, GetSettingType());
                // Stops the collector from reclaiming this object until the native setting has
                // been obtained.
                GC.KeepAlive(this);
                return documentSetting;
            }
            if (this.IsStyleSettings())
            {
                FeatureSettingBase* styleSetting = this.style.GetNativeSetting();
                GC.KeepAlive(this);
                return styleSetting;
            }
            if (this.IsTemporarySettings())
            {
                return this.temporarySetting;
            }
            return null;
        }

        public virtual FeatureSettingType GetSettingType()
        {
            // Subclasses override this; LeadSettingsClass returns Lead.
            return 0;
        }

        public virtual unsafe bool IsDocumentSettings()
        {
            bool flag;
            // True only when neither source was supplied.
            if ((this.style == null) && (this.temporarySetting == null))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        public virtual bool IsStyleSettings()
        {
            int num;
            if (this.style == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag = num != 0;
            return flag;
        }

        public virtual unsafe  void EnsureObject()
        {
            // A missing native draw document means this wrapper can no longer be used.
            if (GetNativeDrawDocument()== null)
            {
                throw new ObjectDisposedException("");
            }
            if (this.IsStyleSettings())
            {
                // For style settings the style must be valid too.
                this.style.EnsureObject();
            }
            else
            {
                this.IsTemporarySettings();
            }
        }
        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
        {
            // Passes a null document pointer to the two-argument overload.
            this.UpdateNativeSetting(setting, null);
            return;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // cghe runs in both cases: through ReleaseManaged when disposing, directly otherwise.
            if (disposing)
            {
                this.ReleaseManaged();
            }
            else
            {
                this.cghe();
            }
        }

        public sealed override void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running once Dispose has been called.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
            return;
        }
    }
}
