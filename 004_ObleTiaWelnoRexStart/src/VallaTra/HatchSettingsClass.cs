/*
 * Exposes hatch settings as read-only properties over the native hatch setting. Each getter calls
 * EnsureObject, gets the pointer from the base class's GetNativeSetting, casts it to
 * HatchSetting*, and reads one field through a Module1 accessor. It then converts the raw value:
 * numbers for colours, linetypes and linewidths are looked up in the document's tables, native
 * enums are cast by numeric value to the public ones, and integer flags become booleans.
 * Overriding GetSettingType to return Hatch makes the base class fetch the document's hatch
 * setting and the hatch style collection.
 */
using System;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// Adds no state of its own; each constructor forwards to the base, which decides whether
    /// document, style or temporary settings are read.
    /// </summary>
    internal class HatchSettingsClass : HatchSettingsBase
    {
        public unsafe HatchSettingsClass(
           DocumentClass doc, 
           FeatureSettingBase* setting) : 
        base(doc, setting)
        {
            return;
        }
        public HatchSettingsClass(
           DocumentClass doc, 
           ShapeSettingsStyleClass style) : 
        base(doc, style)
        {
            return;
        }
        public HatchSettingsClass(DocumentClass doc) : base(doc)
        {
            return;
        }
        public unsafe override ObleTia.WelnoRex.HatchType HatchType
        {
            get
            {
                base.EnsureObject();
                // The HatchSetting* cast depends on the source actually being a hatch setting,
                // which GetSettingType returning Hatch ensures for document settings. The enum
                // cast keeps the number, so native value 3 becomes the public HatchType whose
                // value is 3.
                HatchFeatureType hatchFeatureType = Module1.bxkt((HatchSetting*)(base.GetNativeSetting()));
                // Holds this object alive until the native read has finished.
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.HatchType) hatchFeatureType;
            }
        }
        public unsafe override bool ShowRegion
        {
            get
            {
                base.EnsureObject();
                int num;
                // Any nonzero native value counts as true: 0 reads as false, and 1 or 2 read as
                // true.
                if (Module1.cbga((HatchSetting*)(base.GetNativeSetting())) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                GC.KeepAlive(this);
                return flag;
            }
        }
        public unsafe override ObleTia.WelnoRex.ColorItem RegionColor
        {
            get
            {
                base.EnsureObject();
                // The native field is a colour number, so it is turned into a ColorItem through
                // the document's colour table instead of being returned as a number.
                int num = Module1.cbgb((HatchSetting*)(base.GetNativeSetting()));
                ColorItem colorItem = doc.Colors.GetColorByNumber(num) ;
                GC.KeepAlive(this);
                return colorItem;
            }
        }
        public unsafe override ObleTia.WelnoRex.LinetypeItem RegionLinetype
        {
            get
            {
                base.EnsureObject();
                // The linetype number is resolved through the document's linetype table.
                int num = Module1.cbgc((HatchSetting*)(base.GetNativeSetting()));
                LinetypeItem linetypeByNumber = doc.Linetypes.GetLinetypeByNumber(num) ;
                GC.KeepAlive(this);
                return linetypeByNumber;
            }
        }
        public unsafe override ObleTia.WelnoRex.LinewidthItem RegionLinewidth
        {
            get
            {
                base.EnsureObject();
                // The linewidth number is resolved the same way, through Linewidths.
                int num = Module1.cbgd((HatchSetting*)(base.GetNativeSetting()));
                LinewidthItem linewidthByNumber = doc.Linewidths.GetLinewidthByNumber(num) ;
                GC.KeepAlive(this);
                return linewidthByNumber;
            }
        }
        public unsafe override ObleTia.WelnoRex.HatchPatternType PatternType
        {
            get
            {
                base.EnsureObject();
                // The native pattern type is cast to the public enum by numeric value, so the two
                // enums must share numbering.
                HatchPatternType hatchPatternType = Module1.bxkv((HatchSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.HatchPatternType) hatchPatternType;
            }
        }
        public unsafe override ObleTia.WelnoRex.ColorItem ForegroundColor
        {
            get
            {
                base.EnsureObject();
                // The foreground colour is a colour number looked up in doc.Colors.
                int num = Module1.bxkw((HatchSetting*)(base.GetNativeSetting()));
                ColorItem colorItem = doc.Colors.GetColorByNumber(num) ;
                GC.KeepAlive(this);
                return colorItem;
            }
        }
        public unsafe override ObleTia.WelnoRex.ColorItem BackgroundColor
        {
            get
            {
                base.EnsureObject();
                // The background colour is resolved the same way as the foreground colour.
                int num = Module1.bxku((HatchSetting*)(base.GetNativeSetting()));
                ColorItem colorItem = doc.Colors.GetColorByNumber(num) ;
                GC.KeepAlive(this);
                return colorItem;
            }
        }
        public unsafe override float Transparency
        {
            get
            {
                base.EnsureObject();
                // The stored float is returned as it is; no range is checked here.
                float num = Module1.bxkx((HatchSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override bool ReverseColor
        {
            get
            {
                base.EnsureObject();
                int num;
                // Same rule as ShowRegion: zero is false and any other value is true.
                if (Module1.cbfz((HatchSetting*)(base.GetNativeSetting())) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool flag = num != 0;
                GC.KeepAlive(this);
                return flag;
            }
        }
        public unsafe override ObleTia.WelnoRex.GradientType GradientType
        {
            get
            {
                base.EnsureObject();
                // The native gradient type is cast to the public GradientType by value.
                HatchGradientType hatchGradientType = Module1.bxkz((HatchSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.GradientType) hatchGradientType;
            }
        }
        public unsafe override float GradientPosition1
        {
            get
            {
                base.EnsureObject();
                // The raw float is returned with no clamping or conversion.
                float num = Module1.cbge((HatchSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override float GradientPosition2
        {
            get
            {
                base.EnsureObject();
                // Read the same way as GradientPosition1, from a separate native field.
                float num = Module1.cbgf((HatchSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        /// <summary>
        /// Hatch drives the document lookup in GetNativeSetting and the style collection returned
        /// by Styles, and it justifies the HatchSetting* casts above.
        /// </summary>
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.Hatch;
        }
    }
}
