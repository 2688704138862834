/*
 * Exposes leader settings as read-only properties over the native leader setting. Each getter
 * calls EnsureObject, gets the resolved pointer from GetNativeSetting, casts it to LeadSetting*,
 * and reads one field through a Module1 accessor. Raw values are converted as follows: colour,
 * linetype and linewidth numbers are looked up in the document's tables, native enums are cast by
 * value to the public enums, and integer flags become booleans. Two different flag rules are used.
 * Most flags are true only when the value equals 1, while TextUnderline is true for any nonzero
 * value. Returning Lead from GetSettingType makes the base class pick the document's leader
 * setting and style collection.
 */
using System;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// Holds no state of its own; the constructors forward to the base, which chooses the settings
    /// source.
    /// </summary>
    internal class LeadSettingsClass : LeadSettingsBase
    {
        public unsafe LeadSettingsClass(
           DocumentClass doc, 
           FeatureSettingBase* setting) : 
        base(doc, setting)
        {
            return;
        }
        public LeadSettingsClass(
           DocumentClass doc, 
           ShapeSettingsStyleClass style) : 
        base(doc, style)
        {
            return;
        }
        public LeadSettingsClass(DocumentClass doc) : base(doc)
        {
            return;
        }
        public unsafe override ColorItem Color
        {
            get
            {
                base.EnsureObject();
                // The native value is a colour number, which is turned into a ColorItem through
                // the document's colour table.
                int num = Module1.cbnj((LeadSetting*)(base.GetNativeSetting()));
                ColorItem colorItem = doc.Colors.GetColorByNumber(num) ;
                // Keeps this object reachable until the native read is done.
                GC.KeepAlive(this);
                return colorItem;
            }
        }
        public unsafe override LinetypeItem Linetype
        {
            get
            {
                base.EnsureObject();
                // The linetype number is resolved through the document's linetype table.
                int num = Module1.cbni((LeadSetting*)(base.GetNativeSetting()));
                LinetypeItem linetypeByNumber = doc.Linetypes.GetLinetypeByNumber(num) ;
                GC.KeepAlive(this);
                return linetypeByNumber;
            }
        }
        public unsafe override LinewidthItem Linewidth
        {
            get
            {
                base.EnsureObject();
                // The linewidth number is resolved through the document's linewidth table.
                int num = Module1.cbnh((LeadSetting*)(base.GetNativeSetting()));
                LinewidthItem linewidthByNumber = doc.Linewidths.GetLinewidthByNumber(num) ;
                GC.KeepAlive(this);
                return linewidthByNumber;
            }
        }
        public unsafe override ObleTia.WelnoRex.ArrowType ArrowType
        {
            get
            {
                base.EnsureObject();
                // The native arrow type is cast to the public enum by numeric value, so the two
                // enums must share numbering.
                ArrowType arrowType = Module1.cbnl((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return(ObleTia.WelnoRex.ArrowType) arrowType;
            }
        }
        public unsafe override double ArrowSize
        {
            get
            {
                base.EnsureObject();
                // The raw double is returned unchanged, with no range check.
                double num = Module1.cbnk((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override ObleTia.WelnoRex.PointedArrowSizePosition PointedArrowSizePosition
        {
            get
            {
                base.EnsureObject();
                // The native position type is cast by value to the public
                // PointedArrowSizePosition.
                PointedArrowSizePositionType pointedArrowSizePositionType = Module1.cbmn((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.PointedArrowSizePosition) pointedArrowSizePositionType;
            }
        }
        public unsafe override bool UsePointedArrowUserAngle
        {
            get
            {
                base.EnsureObject();
                // Only a native value of exactly 1 is true, so 2 reads as false here, while
                // TextUnderline would read 2 as true.
                bool flag = Module1.cbmo((LeadSetting*)(base.GetNativeSetting())) == 1;
                GC.KeepAlive(this);
                return flag;
            }
        }
        public unsafe override double PointedArrowUserAngle
        {
            get
            {
                base.EnsureObject();
                // The stored angle is returned as it is, with no unit conversion or range check.
                double num = Module1.cbmp((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override bool ArrowSizeEqualTextHeight
        {
            get
            {
                base.EnsureObject();
                // Also uses the exactly-1 rule: 0 or 2 give false.
                bool flag = Module1.cbmr((LeadSetting*)(base.GetNativeSetting())) == 1;
                GC.KeepAlive(this);
                return flag;
            }
        }
        public unsafe override bool UseTextColor
        {
            get
            {
                base.EnsureObject();
                // Also uses the exactly-1 rule, so only 1 means the text colour is used.
                bool flag = Module1.cbmz((LeadSetting*)(base.GetNativeSetting())) == 1;
                GC.KeepAlive(this);
                return flag;
            }
        }
        public unsafe override LeadTextVerticalPosition TextVerticalPosition
        {
            get
            {
                base.EnsureObject();
                // The native vertical orientation is cast by value to the public
                // LeadTextVerticalPosition, even though the two types have different names.
                LeadTextVerticalOrientType leadTextVerticalOrientType = Module1.cbng((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.LeadTextVerticalPosition)leadTextVerticalOrientType;
            }
        }
        public unsafe override double TextVerticalDistance
        {
            get
            {
                base.EnsureObject();
                // The raw distance is returned unchanged.
                double num = Module1.cbnf((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override double TextLastpointDistance
        {
            get
            {
                base.EnsureObject();
                // The raw distance is returned unchanged, read from a different native field than
                // TextVerticalDistance.
                double num = Module1.cbne((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override ObleTia.WelnoRex.LeadTextAngleType TextAngleType
        {
            get
            {
                base.EnsureObject();
                // The native angle type is cast by numeric value to the public enum.
                LeadTextAngleType leadTextAngleType = Module1.cbnd((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.LeadTextAngleType) leadTextAngleType;
            }
        }
        public unsafe override double TextAngle
        {
            get
            {
                base.EnsureObject();
                // The stored angle is returned with no conversion.
                double num = Module1.cbnc((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe override bool TextUnderline
        {
            get
            {
                base.EnsureObject();
                int num;
                // Unlike the flags above, any nonzero value counts as true here: 0 reads as false,
                // and 1 or 2 read as true.
                if (Module1.cbnb((LeadSetting*)(base.GetNativeSetting())) == 0)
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
        public unsafe override double TextUnderlineExtension
        {
            get
            {
                base.EnsureObject();
                // The raw extension length is returned as stored.
                double num = Module1.cbna((LeadSetting*)(base.GetNativeSetting()));
                GC.KeepAlive(this);
                return num;
            }
        }
        public override FeatureSettingType GetSettingType()
        {
            // Lead drives the document lookup and the style collection in the base class, and it
            // justifies the LeadSetting* casts above.
            return FeatureSettingType.Lead;
        }
    }
}
