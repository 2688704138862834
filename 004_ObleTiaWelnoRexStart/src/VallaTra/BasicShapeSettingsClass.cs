/*
 * Wraps a native general feature setting and turns its stored color, linetype and linewidth
 * numbers into items from the owning document's tables. Each getter calls EnsureObject, reads a
 * number through an unmanaged call on the setting pointer, then looks that number up in the
 * matching document collection. The wrapper is kept reachable until the lookup has finished. The
 * three constructors pass a native setting, a style or only the document to the base class.
 */
namespace VallaTra {
    using System;
    using System.Runtime.CompilerServices;
    using ObleTia.WelnoRex;
    using ObleTia.WelnoRex.VstaIntegration;

    internal class BasicShapeSettingsClass : ShapeSettingsBase {
        public unsafe BasicShapeSettingsClass(
            DocumentClass doc,
            FeatureSettingBase* setting
        ) : base(doc, setting) {
        }

        public BasicShapeSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(
            doc,
            style
        ) {
        }

        public BasicShapeSettingsClass(DocumentClass doc) : base(doc) {
        }

        public unsafe override ColorItem Color {
            get {
                this.EnsureObject();
                var item = Module1.cbar((GeneralFeatureSetting*)this.GetNativeSetting());
                // The native value is only a table number, so it is resolved against this
                // document's colors; the same number may mean another item in another document.
                var item2 = base.doc.Colors.GetColorByNumber(item);
                GC.KeepAlive(this);
                return item2;
            }
        }

        public unsafe override LinetypeItem Linetype {
            get {
                this.EnsureObject();
                var item = Module1.cbas((GeneralFeatureSetting*)this.GetNativeSetting());
                var item2 = base.doc.Linetypes.GetLinetypeByNumber(item);
                GC.KeepAlive(this);
                return item2;
            }
        }

        public unsafe override LinewidthItem Linewidth {
            get {
                this.EnsureObject();
                var item = Module1.cbat((GeneralFeatureSetting*)this.GetNativeSetting());
                var item2 = base.doc.Linewidths.GetLinewidthByNumber(item);
                GC.KeepAlive(this);
                return item2;
            }
        }

        /// <summary>
        /// Identifies this setting as the basic kind, whatever the constructor was given.
        /// </summary>
        public override FeatureSettingType GetSettingType() {
            return FeatureSettingType.Basic;
        }
    }
}
