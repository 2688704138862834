/*
 * Lets lead settings reach their document's native drawing document, tell whether they wrap a
 * temporary native setting, and copy another native setting over their own.
 */
using System;

namespace VallaTra
{
    internal abstract partial class LeadSettingsBase
    {
        public virtual unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            return this.doc.GetNativeDrawDocument();
        }

        public virtual unsafe bool IsTemporarySettings()
        {
            return this.temporarySetting != null;
        }

        // Copies a setting of the same type in.
        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document)
        {
            this.EnsureObject();
            // A failed native copy, shown by a zero result, throws ArgumentException once
            // EnsureObject has passed.
            if (NativeMethods.CopyFeatureSetting(this.GetNativeSetting(), setting) == 0)
            {
                throw new ArgumentException();
            }
        }

        private unsafe void cghe()
        {
            this.temporarySetting = null;
        }
    }
}
