/*
 * Exposes the settings of a dimension shape by reading them on demand from a native dimension
 * feature through unsafe pointer calls. Every computed getter follows one order: call
 * EnsureObject, fetch the pointer with GetNativeFeature, pass it to a native call (cf methods, or
 * NativeMethods for Spacing), convert the result, and call GC.KeepAlive(this) before returning.
 * Integer flags become bools, native enums are cast to the public ObleTia.WelnoRex enums, and
 * color, linetype and linewidth numbers are resolved through doc's tables. The text strings and
 * text points are plain auto-properties that live only in this managed object and are never read
 * from the native feature.
 */
using System;

namespace VallaTra
{
    /// <summary>
    /// Declares no fields; apart from the auto-properties, every value comes from the native
    /// feature or from doc and shapeClassType, which this class uses but does not declare.
    /// </summary>
    abstract class DimensionShapeBase2 : NativeShapeBase5
    {
        public DimensionShapeBase2() : base()
        {
        }

        /// <summary>
        /// Resolves the color number held by the native feature into a ColorItem from the
        /// document's color table; ColorNumber returns the same raw number without the lookup.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                // EnsureObject runs before GetNativeFeature in every getter here, so the pointer
                // is only fetched after it; keep that order in any new getter.
                EnsureObject();

                // A Temporary shape returns null before the native call or the table lookup, so
                // callers of Color, Linetype, Linewidth and TextColor must handle null.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                // The base pointer is passed without the Dimension2dFeatureBase* cast, unlike the
                // dimension-specific getters below.
                int colorNumber = cf.bxns(GetNativeFeature());

                // Whatever GetColorByNumber returns for a number it does not know is passed
                // straight to the caller.
                ObleTia.WelnoRex.ColorItem rt = doc.Colors.GetColorByNumber(colorNumber);

                // Keeps this object reachable until the native call has returned; without it the
                // object could be collected right after GetNativeFeature, and any cleanup tied to
                // collection could run while the pointer is still in use.
                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Same shape as Color: a null result for Temporary shapes, otherwise the number from
        /// cf.bxnt looked up in doc.Linetypes.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                EnsureObject();

                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                int linetypeNumber = cf.bxnt(GetNativeFeature());

                ObleTia.WelnoRex.LinetypeItem rt = doc.Linetypes.GetLinetypeByNumber(linetypeNumber);

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Same shape as Color: a null result for Temporary shapes, otherwise the number from
        /// cf.bxnu looked up in doc.Linewidths.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();

                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                int linewidthNumber = cf.bxnu(GetNativeFeature());

                ObleTia.WelnoRex.LinewidthItem rt = doc.Linewidths.GetLinewidthByNumber(linewidthNumber);

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Stored values only: setting these changes nothing in the native feature, and reading
        /// them does not reflect native changes.
        /// </summary>
        public override string DimensionText { get; set; }
        public override string DimentionText { get; set; }

        /// <summary>
        /// The flag test is inverted compared with the other bool getters: the result is true for
        /// every native value except 1.
        /// </summary>
        public override unsafe bool AutoDimensionText
        {
            get
            {
                EnsureObject();

                // For example, native 0 gives true, 1 gives false, and 2 gives true.
                bool rt = cf.bxvs((Dimension2dFeatureBase*)GetNativeFeature()) != 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The native DimTextPosFreeMode is cast to the public enum by its underlying number, with
        /// no range check, so a native value the public enum does not name comes through as an
        /// unnamed enum value.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get
            {
                EnsureObject();

                DimTextPosFreeMode rt = cf.bxvr((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextPositionFreeMode)rt;
            }
        }

        /// <summary>
        /// Like the text strings, these points are held only in managed memory and are independent
        /// of the native feature.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint { get; set; }
        public override ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint { get; set; }

        /// <summary>
        /// Only a native value of exactly 1 counts as true; 0, 2 or any other value gives false.
        /// The other "== 1" getters below use the same rule.
        /// </summary>
        public override unsafe bool ExtendDimensionLine
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsp((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsq((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Stored in managed memory only, unlike the font size and style values read from native
        /// code below.
        /// </summary>
        public override string FontName { get; set; }

        /// <summary>
        /// Reports only the flag; TextColor and TextColorNumber read the color itself whether or
        /// not this flag is set.
        /// </summary>
        public override unsafe bool UseTextColor
        {
            get
            {
                EnsureObject();

                bool rt = cf.cdbj((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Same shape as Color, but the number comes from the dimension-specific cf.cdbh, so the
        /// pointer is cast to Dimension2dFeatureBase*.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem TextColor
        {
            get
            {
                EnsureObject();

                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                int colorNumber = cf.cdbh((Dimension2dFeatureBase*)GetNativeFeature());

                ObleTia.WelnoRex.ColorItem rt = doc.Colors.GetColorByNumber(colorNumber);

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Unlike the "== 1" getters, any nonzero native value counts as true.
        /// </summary>
        public override unsafe bool Bold
        {
            get
            {
                EnsureObject();

                // For example, native 2 gives Bold true, while the same value would give false
                // from UseTextColor or ShowZero.
                bool rt = cf.cdbf((Dimension2dFeatureBase*)GetNativeFeature()) == 0 ? false : true;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The native double is returned unchanged, with no unit conversion or range check;
        /// FontHeight and WidthScale do the same.
        /// </summary>
        public override unsafe double Slant
        {
            get
            {
                EnsureObject();

                double rt = cf.cdbd((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }
        public override unsafe double FontHeight
        {
            get
            {
                EnsureObject();

                double rt = cf.cdfa((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe double WidthScale
        {
            get
            {
                EnsureObject();

                double rt = cf.cdba((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Reads through NativeMethods.DimensionGetSpacing rather than a cf method, but keeps the
        /// same EnsureObject and KeepAlive order.
        /// </summary>
        public override unsafe double Spacing
        {
            get
            {
                EnsureObject();

                double rt = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The raw native integer is returned as is; no clamping to a valid precision range happens
        /// here.
        /// </summary>
        public override unsafe int Precision
        {
            get
            {
                EnsureObject();

                int rt = cf.cdax((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// ShowZero, ShowAboveZero, ShowUnitZero1 and ShowUnitZero2 each read their own native flag
        /// and use the "== 1" rule.
        /// </summary>
        public override unsafe bool ShowZero
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccst((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowAboveZero
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccss((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowUnitZero1
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsu((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowUnitZero2
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsv((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Cast from the native DimValueVerticalPos by underlying value; the horizontal position
        /// getter below does the same with DimValuePosHorizonPos.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();

                DimValueVerticalPos rt = cf.cdaw((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextVerticalPosition)rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();

                DimValuePosHorizonPos rt = cf.cdav((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextHorizontalPosition)rt;
            }
        }

        public override unsafe double DimensionTextDistance
        {
            get
            {
                EnsureObject();

                double rt = cf.cdau((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Cast from the native DimValuePosAngleType; DimensionTextAngle below returns the native
        /// angle double unchanged.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();

                DimValuePosAngleType rt = cf.cdat((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextPositionAngleType)rt;
            }
        }

        public override unsafe double DimensionTextAngle
        {
            get
            {
                EnsureObject();

                double rt = cf.cdas((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();

                bool rt = cf.cdar((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Cast from the native DimToleranceType by underlying value; Tolerance1 and Tolerance2 are
        /// read separately and do not depend on this getter.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();

                DimToleranceType rt = cf.cdaq((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionToleranceType)rt;
            }
        }

        /// <summary>
        /// Tolerance1 and Tolerance2 come from separate native calls, cdap and cdao, and are
        /// returned as raw doubles.
        /// </summary>
        public override unsafe double Tolerance1
        {
            get
            {
                EnsureObject();

                double rt = cf.cdap((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe double Tolerance2
        {
            get
            {
                EnsureObject();

                double rt = cf.cdao((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();

                bool rt = cf.cdan((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Returned as the raw native integer, separate from Precision, which reads cdax.
        /// </summary>
        public override unsafe int TolerancePrecision
        {
            get
            {
                EnsureObject();

                int rt = cf.cdam((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The tolerance display flags, from here through ShowToleranceMinusZeroMark, each read
        /// their own native flag with the "== 1" rule.
        /// </summary>
        public override unsafe bool ShowToleranceZero
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsx((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsw((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowToleranceUnitZero1
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsy((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowToleranceUnitZero2
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccsz((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();

                bool rt = cf.ccta((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Raw native ratio, returned without scaling; InsideTextSizeRatio and PostTextSizeRatio
        /// below are read the same way from their own calls.
        /// </summary>
        public override unsafe double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();

                double rt = cf.cdal((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Both native arrange types are cast by underlying value to the public
        /// TextVerticalArrangeType and TextHorizontalArrangeType.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();

                TextVerticalArrangeType rt = cf.cdak((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextVerticalArrangeType)rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                TextHorizonArrangeType rt = cf.cdaj((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextHorizontalArrangeType)rt;
            }
        }

        /// <summary>
        /// Uses the "== 1" rule, so only native 1 reports parentheses.
        /// </summary>
        public override unsafe bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();

                bool rt = cf.cdai((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Stored in managed memory only; the inside and post text strings below are stored the
        /// same way.
        /// </summary>
        public override string PreText { get; set; }

        /// <summary>
        /// Cast from the native DimAddTextStepType by underlying value; PostTextType below reads a
        /// separate native value of the same type.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();

                DimAddTextStepType rt = cf.cdah((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextStepType)rt;
            }
        }

        public override string InsideText1 { get; set; }
        public override string InsideTex2 { get; set; }

        /// <summary>
        /// The inside-text ratio and arrange types come from their own native calls, distinct from
        /// the tolerance and post-text ones.
        /// </summary>
        public override unsafe double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();

                double rt = cf.cdae((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();

                TextVerticalArrangeType rt = cf.cdad((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextVerticalArrangeType)rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                TextHorizonArrangeType rt = cf.cdac((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextHorizontalArrangeType)rt;
            }
        }

        /// <summary>
        /// The post-text getters mirror the inside-text group, each backed by its own cf method.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();

                DimAddTextStepType rt = cf.cdab((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.DimensionTextStepType)rt;
            }
        }

        public override string PostText1 { get; set; }
        public override string PostText2 { get; set; }

        public override unsafe double PostTextSizeRatio
        {
            get
            {
                EnsureObject();

                double rt = cf.cdaa((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();

                TextVerticalArrangeType rt = cf.cczz((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextVerticalArrangeType)rt;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                TextHorizonArrangeType rt = cf.cczy((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.TextHorizontalArrangeType)rt;
            }

        }
        /// <summary>
        /// Uses the "== 1" rule on its native flag.
        /// </summary>
        public override unsafe bool AutoArrowPosition
        {
            get
            {
                EnsureObject();

                bool rt = cf.cczx((Dimension2dFeatureBase*)GetNativeFeature()) == 1 ? true : false;

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// Cast from the native NotSettledArrowPosMode by underlying value, with no range check.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();

                NotSettledArrowPosMode rt = cf.cczw((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return (ObleTia.WelnoRex.NotSettledArrowPositionMode)rt;
            }
        }

        /// <summary>
        /// Has no Temporary check, so it returns a number even when Color would return null; it
        /// reads the same cf.bxns value that Color looks up.
        /// </summary>
        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();

                int rt = cf.bxns(GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The raw number behind Linetype, read without the Temporary check or a table lookup.
        /// </summary>
        public override unsafe int LinetypeNumber
        {
            get
            {
                EnsureObject();

                int rt = cf.bxnt(GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The raw number behind Linewidth, read without the Temporary check or a table lookup.
        /// </summary>
        public override unsafe int LinewidthNumber
        {
            get
            {
                EnsureObject();

                int rt = cf.bxnu(GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }

        /// <summary>
        /// The raw number behind TextColor, read with the Dimension2dFeatureBase* cast but without
        /// the Temporary check or the color lookup.
        /// </summary>
        public override unsafe int TextColorNumber
        {
            get
            {
                EnsureObject();

                int rt = cf.cdbh((Dimension2dFeatureBase*)GetNativeFeature());

                GC.KeepAlive(this);

                return rt;
            }
        }
    }
}
