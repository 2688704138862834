/*
 * Exposes the display, text and tolerance settings of a native dimension feature as read-only
 * overrides on a NativeShapeBase3-derived shape. Each native-backed getter calls EnsureObject,
 * reads one value from GetNativeFeature through Module1 or NativeMethods, and calls
 * GC.KeepAlive(this) before it returns, including on the early Temporary exits. Integer flags
 * become bools by comparing with 1 (Bold compares with 0), and native enums are cast to the public
 * ObleTia.WelnoRex enums. Color, linetype and linewidth numbers are resolved through the inherited
 * doc. Text strings and text points are auto-properties held only in managed memory.
 */
using System;

namespace VallaTra
{
    /// <summary>
    /// Declares no constructor of its own, so construction is whatever NativeShapeBase3 provides;
    /// doc, shapeClassType, EnsureObject and GetNativeFeature are all inherited.
    /// </summary>
    internal abstract class DimensionShapeBase : NativeShapeBase3
    {
        /// <summary>
        /// For Temporary shapes this returns null without reading the native feature; otherwise
        /// Module1.bxns gives a color number that doc.Colors turns into an item.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    ObleTia.WelnoRex.ColorItem result = null;
                    // KeepAlive is also called on the null path, so every exit of the getter ends
                    // the same way even though no native pointer was taken.
                    GC.KeepAlive(this);
                    return result;
                }

                // Passed uncast, unlike the dimension getters below, which go through
                // Dimension2dFeatureBase*.
                int colorByNo = Module1.bxns(GetNativeFeature());
                ObleTia.WelnoRex.ColorItem colorByNumber = doc.Colors.GetColorByNumber(colorByNo);
                // Keeps the wrapper reachable until after the native read and the lookup; dropping
                // it could let the collector reclaim the object while its pointer is still in use.
                GC.KeepAlive(this);
                return colorByNumber;
            }
        }

        /// <summary>
        /// Same flow as Color, with Module1.bxnt and doc.Linetypes; LinetypeNumber exposes the raw
        /// number and skips the Temporary check.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    ObleTia.WelnoRex.LinetypeItem result = null;
                    GC.KeepAlive(this);
                    return result;
                }

                int linetypeByNo = Module1.bxnt(GetNativeFeature());
                ObleTia.WelnoRex.LinetypeItem linetypeByNumber = doc.Linetypes.GetLinetypeByNumber(linetypeByNo);
                GC.KeepAlive(this);
                return linetypeByNumber;
            }
        }

        /// <summary>
        /// Resolves the Module1.bxnu number through doc.Linewidths, returning null first for
        /// Temporary shapes.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    ObleTia.WelnoRex.LinewidthItem result = null;
                    GC.KeepAlive(this);
                    return result;
                }

                int linewidthByNo = Module1.bxnu(GetNativeFeature());
                ObleTia.WelnoRex.LinewidthItem linewidthByNumber = doc.Linewidths.GetLinewidthByNumber(linewidthByNo);
                GC.KeepAlive(this);
                return linewidthByNumber;
            }
        }

        /// <summary>
        /// Stored only in this object: the getter never reads the native feature and the setter
        /// never writes to it.
        /// </summary>
        public override string DimensionText { get; set; }

        /// <summary>
        /// Independent of DimensionText; each has its own backing field, so writing one leaves the
        /// other as it was.
        /// </summary>
        public override string DimentionText { get; set; }

        public override unsafe bool AutoDimensionText
        {
            get
            {
                EnsureObject();
                // Inverted relative to the other flags: a native 1 yields false, while 0, 2 or any
                // other value yields true.
                bool result = Module1.bxvs((Dimension2dFeatureBase*)(void*)GetNativeFeature()) != 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get
            {
                EnsureObject();
                // Held in the native enum type first and then cast by underlying value; no check
                // rejects a value outside the named members.
                DimTextPosFreeMode result = Module1.bxvr((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextPositionFreeMode)result;
            }
        }

        /// <summary>
        /// Managed-only point; DimentionTextPoint on the next member is a separate auto-property
        /// and is not synchronized with it.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint { get; set; }

        public override ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint { get; set; }

        public override unsafe bool ExtendDimensionLine
        {
            get
            {
                EnsureObject();
                // Exact comparison: only 1 gives true, so a native 2 or -1 reads as false.
                bool result = Module1.ccsp((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();
                // Same == 1 rule; the value is read fresh from the native feature on every access,
                // never cached.
                bool result = Module1.ccsq((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Managed-only string, whereas the font's height, slant, width scale and spacing are read
        /// from the native feature.
        /// </summary>
        public override string FontName { get; set; }

        public override unsafe bool UseTextColor
        {
            get
            {
                EnsureObject();
                // Reports the native flag only; TextColor still resolves a color whether this
                // returns true or false.
                bool result = Module1.cdbj((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Resolves the Module1.cdbh number in doc.Colors, the same native value TextColorNumber
        /// returns raw; Temporary shapes get null.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem TextColor
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    ObleTia.WelnoRex.ColorItem result = null;
                    GC.KeepAlive(this);
                    return result;
                }

                int colorByNo = Module1.cdbh((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                ObleTia.WelnoRex.ColorItem colorByNumber = doc.Colors.GetColorByNumber(colorByNo);
                GC.KeepAlive(this);
                return colorByNumber;
            }
        }

        public override unsafe bool Bold
        {
            get
            {
                EnsureObject();
                // Nonzero test rather than == 1: a native 2 gives Bold true, whereas the same 2
                // would give ShowZero false.
                bool result = Module1.cdbf((Dimension2dFeatureBase*)(void*)GetNativeFeature()) != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double Slant
        {
            get
            {
                EnsureObject();
                // Returned as the native double, with no unit or angle conversion in this class.
                double result = Module1.cdbd((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double FontHeight
        {
            get
            {
                EnsureObject();
                // FontHeight, WidthScale and Slant come from three separate native reads and can
                // change independently.
                double result = Module1.cdfa((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double WidthScale
        {
            get
            {
                EnsureObject();
                double result = Module1.cdba((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double Spacing
        {
            get
            {
                EnsureObject();
                // The one setting here read through NativeMethods rather than Module1; the order
                // of EnsureObject and KeepAlive around it is the same.
                double result = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int Precision
        {
            get
            {
                EnsureObject();
                // The native result is assigned directly to int; no clamping or range check
                // happens here.
                int result = Module1.cdax((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowZero
        {
            get
            {
                EnsureObject();
                // ShowZero, ShowAboveZero, ShowUnitZero1 and ShowUnitZero2 each read their own
                // native value; none is computed from another.
                bool result = Module1.ccst((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowAboveZero
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccss((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowUnitZero1
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccsu((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowUnitZero2
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccsv((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();
                // The native DimValueVerticalPos is cast by underlying value to the public
                // vertical position enum.
                DimValueVerticalPos result = Module1.cdaw((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextVerticalPosition)result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                // Read separately from the vertical position and returned as its own cast value.
                DimValuePosHorizonPos result = Module1.cdav((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextHorizontalPosition)result;
            }
        }

        public override unsafe double DimensionTextDistance
        {
            get
            {
                EnsureObject();
                // Returned as stored, with no scaling against FontHeight or any other property
                // here.
                double result = Module1.cdau((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();
                DimValuePosAngleType result = Module1.cdat((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextPositionAngleType)result;
            }
        }

        public override unsafe double DimensionTextAngle
        {
            get
            {
                EnsureObject();
                // The angle is returned whatever DimensionTextAngleType reports; nothing in this
                // class combines the two.
                double result = Module1.cdas((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();
                bool result = Module1.cdar((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();
                // Cast from DimToleranceType; Tolerance1 and Tolerance2 below are returned
                // whatever this type is.
                DimToleranceType result = Module1.cdaq((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionToleranceType)result;
            }
        }

        public override unsafe double Tolerance1
        {
            get
            {
                EnsureObject();
                // Tolerance1 and Tolerance2 are independent native reads returned as stored;
                // neither is negated or ordered against the other here.
                double result = Module1.cdap((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double Tolerance2
        {
            get
            {
                EnsureObject();
                double result = Module1.cdao((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();
                // An exact == 1 flag, read independently of ToleranceType as far as this class
                // goes.
                bool result = Module1.cdan((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int TolerancePrecision
        {
            get
            {
                EnsureObject();
                // Assigned straight to int like Precision, with no range check.
                int result = Module1.cdam((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowToleranceZero
        {
            get
            {
                EnsureObject();
                // The tolerance zero flags parallel ShowZero and its neighbours, but each reads
                // its own native value.
                bool result = Module1.ccsx((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccsw((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowToleranceUnitZero1
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccsy((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowToleranceUnitZero2
        {
            get
            {
                EnsureObject();
                bool result = Module1.ccsz((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();
                // Another exact == 1 flag: any native value other than 1 reads as false.
                bool result = Module1.ccta((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();
                // The tolerance, inside and post text size ratios are three separate native
                // doubles returned without change.
                double result = Module1.cdal((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // The unqualified TextVerticalArrangeType here names the native type read by
                // Module1.cdak; the result is cast to the ObleTia.WelnoRex type of the same name
                // by underlying value.
                TextVerticalArrangeType result = Module1.cdak((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextVerticalArrangeType)result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // The native TextHorizonArrangeType is cast to the public
                // TextHorizontalArrangeType by underlying value.
                TextHorizonArrangeType result = Module1.cdaj((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextHorizontalArrangeType)result;
            }
        }

        public override unsafe bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();
                // Only a native 1 turns this on; the flag is read separately from
                // ShowDimensionTextToleranceLimits.
                bool result = Module1.cdai((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Managed-only, like InsideText1, InsideTex2, PostText1 and PostText2; only their step
        /// types, size ratios and arrangements come from the native feature.
        /// </summary>
        public override string PreText { get; set; }

        public override unsafe ObleTia.WelnoRex.DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();
                // InsideTextType and PostTextType share the native DimAddTextStepType but come
                // from different Module1 calls.
                DimAddTextStepType result = Module1.cdah((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextStepType)result;
            }
        }

        public override string InsideText1 { get; set; }

        /// <summary>
        /// Separate from InsideText1; both start as null and are never filled from the native
        /// feature by this class.
        /// </summary>
        public override string InsideTex2 { get; set; }

        public override unsafe double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();
                double result = Module1.cdae((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                TextVerticalArrangeType result = Module1.cdad((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextVerticalArrangeType)result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                TextHorizonArrangeType result = Module1.cdac((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextHorizontalArrangeType)result;
            }
        }

        public override unsafe ObleTia.WelnoRex.DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();
                DimAddTextStepType result = Module1.cdab((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.DimensionTextStepType)result;
            }
        }

        /// <summary>
        /// Each post text has its own backing field; neither is derived from PostTextType.
        /// </summary>
        public override string PostText1 { get; set; }

        public override string PostText2 { get; set; }

        public override unsafe double PostTextSizeRatio
        {
            get
            {
                EnsureObject();
                double result = Module1.cdaa((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Read through Module1.cczz, a different call from the tolerance and inside
                // arrangement getters, so each text group reports its own arrangement.
                TextVerticalArrangeType result = Module1.cczz((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextVerticalArrangeType)result;
            }
        }

        public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                TextHorizonArrangeType result = Module1.cczy((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.TextHorizontalArrangeType)result;
            }
        }

        public override unsafe bool AutoArrowPosition
        {
            get
            {
                EnsureObject();
                // Exact == 1 comparison; NotSettledArrowPositionMode below is read separately and
                // not gated by this flag.
                bool result = Module1.cczx((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();
                // Cast by underlying value; an unnamed native value is passed through rather than
                // rejected.
                NotSettledArrowPosMode result = Module1.cczw((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return (ObleTia.WelnoRex.NotSettledArrowPositionMode)result;
            }
        }

        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();
                // No Temporary check: this returns a number even for shapes whose Color getter
                // returns null.
                int result = Module1.bxns(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int LinetypeNumber
        {
            get
            {
                EnsureObject();
                // Like ColorNumber, returns the raw number that Linetype resolves, for Temporary
                // shapes too.
                int result = Module1.bxnt(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int LinewidthNumber
        {
            get
            {
                EnsureObject();
                int result = Module1.bxnu(GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override unsafe int TextColorNumber
        {
            get
            {
                EnsureObject();
                // Same native read as TextColor, returned as the raw number without a doc lookup
                // or Temporary check.
                int result = Module1.cdbh((Dimension2dFeatureBase*)(void*)GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
