/*
 * Exposes a native two-dimensional dimension feature to managed callers as read-only properties of
 * an abstract shape adaptor. Most getters follow one path: call EnsureObject, fetch the native
 * pointer with GetNativeFeature, pass it to a Module1 or NativeMethods routine, turn the raw
 * result into a bool, enum, number or document item, then call GC.KeepAlive before returning.
 * Color, linetype, linewidth and text color are resolved through tables on the doc field, and
 * those four return null for temporary shapes. The string and point properties are plain
 * auto-properties held in the managed object and never reach native code.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Marked unsafe because the getters pass raw native pointers. A concrete subclass must supply
    /// a feature whose native layout matches Dimension2dFeatureBase, because the pointer casts
    /// below are unchecked and a mismatched feature would be read as the wrong structure.
    /// </summary>
    internal abstract unsafe class DimensionAdapter : NativeShapeBase4
    {
        /// <summary>
        /// Does no setup of its own. The native feature is reached later through the inherited
        /// EnsureObject and GetNativeFeature, which every native-backed getter calls in that order.
        /// </summary>
        public DimensionAdapter()
        {
        }

        public override ColorItem Color
        {
            get
            {
                this.EnsureObject();
                // Temporary shapes yield null instead of a table lookup. ColorNumber below has no
                // such check and still reads the native value for the same shape.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                // The value from bxns is the same one ColorNumber returns. Here it is read through
                // the uncast base feature pointer, so this works on any feature, not only on the
                // Dimension2dFeatureBase layout.
                int num = Module1.bxns(this.GetNativeFeature());
                // The lookup goes through this.doc, so doc has to be non-null on every
                // non-temporary shape or this line throws a NullReferenceException.
                ColorItem result = this.doc.Colors.GetColorByNumber(num);
                // Placed after the last use of the native pointer, so the wrapper stays reachable,
                // and nothing tied to its lifetime can be released, while the native call and
                // lookup are still running.
                GC.KeepAlive(this);
                return result;
            }
        }

        public override LinetypeItem Linetype
        {
            get
            {
                this.EnsureObject();
                // Same temporary-shape rule as Color: null is returned before any native read,
                // while LinetypeNumber reads the value regardless.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                // The bxnt result is the number LinetypeNumber exposes. The document's linetype
                // table turns it into an item.
                int num = Module1.bxnt(this.GetNativeFeature());
                LinetypeItem result = this.doc.Linetypes.GetLinetypeByNumber(num);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override LinewidthItem Linewidth
        {
            get
            {
                this.EnsureObject();
                // Temporary shapes return null here too, matching Color and Linetype.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                // The bxnu result is the same raw number LinewidthNumber returns, resolved through
                // the document's linewidth table.
                int num = Module1.bxnu(this.GetNativeFeature());
                LinewidthItem result = this.doc.Linewidths.GetLinewidthByNumber(num);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Held only in this managed object. Reading or writing it makes no native call and does
        /// not go through EnsureObject.
        /// </summary>
        public override string DimensionText { get; set; }

        /// <summary>
        /// A separate auto-property with its own backing field. Setting DimensionText does not
        /// change this one, and the reverse is also true.
        /// </summary>
        public override string DimentionText { get; set; }

        public override bool AutoDimensionText
        {
            // U1 makes the bool marshal as a single byte when this getter is called across
            // interop. The same attribute is used on every bool getter below.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // The test here is the reverse of most flags in this class. Any native result
                // except 1 gives true, so 0 reads as true and 1 reads as false.
                if (Module1.bxvs((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 1;
                }
                else
                {
                    num = 0;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get
            {
                this.EnsureObject();
                // The enum cast is unchecked. A native value with no matching member is returned
                // as that raw number rather than rejected.
                DimensionTextPositionFreeMode result = (DimensionTextPositionFreeMode)Module1.bxvr((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Stored on the managed side only. Neither this point nor DimentionTextPoint is read from
        /// or written to the native feature, and the two hold separate values.
        /// </summary>
        public override Point2d DimensionTextPoint { get; set; }

        public override Point2d DimentionTextPoint { get; set; }

        public override bool ExtendDimensionLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Only an exact 1 counts as true. Any other value, such as 0, 2 or -1, reads as
                // false.
                if (Module1.ccsp((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool AlwaysDimensionLineInside
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Uses the same exact-1 rule as ExtendDimensionLine, applied to the value returned
                // by ccsq.
                if (Module1.ccsq((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Kept managed-side only. FontHeight, Bold and Slant, by contrast, are read from the
        /// native feature on every access.
        /// </summary>
        public override string FontName { get; set; }

        public override bool UseTextColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // True only when cdbj returns exactly 1.
                if (Module1.cdbj((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ColorItem TextColor
        {
            get
            {
                this.EnsureObject();
                // Like Color, temporary shapes give null. TextColorNumber below reads the same
                // native value without this check.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                // Unlike Color, the pointer is cast to Dimension2dFeatureBase here, yet the result
                // goes through the same document color table.
                int num = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
                ColorItem result = this.doc.Colors.GetColorByNumber(num);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Bold
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Here any nonzero value counts as true, so 2 reads as true, whereas the
                // neighbouring flags accept only exactly 1.
                if (Module1.cdbf((Dimension2dFeatureBase*)this.GetNativeFeature()) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Slant
        {
            get
            {
                this.EnsureObject();
                // Returned unchanged. No range check or unit conversion is applied on the managed
                // side.
                double result = Module1.cdbd((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double FontHeight
        {
            get
            {
                this.EnsureObject();
                // Passed through as the native double, with no scaling and no check against zero
                // or negative values.
                double result = Module1.cdfa((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double WidthScale
        {
            get
            {
                this.EnsureObject();
                // Passed through unchanged, like Slant and FontHeight.
                double result = Module1.cdba((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Spacing
        {
            get
            {
                this.EnsureObject();
                // Read through NativeMethods rather than Module1, but with the same cast pointer
                // and the same EnsureObject and KeepAlive framing.
                double result = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int Precision
        {
            get
            {
                this.EnsureObject();
                // No bounds are applied. Whatever the native call returns is converted with the
                // int cast and handed straight to the caller.
                int result = (int)Module1.cdax((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowZero
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // True only for exactly 1 from ccst. ShowAboveZero below reads a different native
                // flag, ccss, with the same rule.
                if (Module1.ccst((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowAboveZero
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Evaluated on its own, with no dependency on ShowZero.
                if (Module1.ccss((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowUnitZero1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Reads ccsu, while ShowUnitZero2 reads ccsv. These are two separate native flags,
                // and each reads true only for 1.
                if (Module1.ccsu((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowUnitZero2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Same exact-1 rule as ShowUnitZero1, applied to the value returned by ccsv.
                if (Module1.ccsv((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                this.EnsureObject();
                // Unchecked enum cast, so out-of-range native values pass through as raw numbers.
                DimensionTextVerticalPosition result = (DimensionTextVerticalPosition)Module1.cdaw((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                this.EnsureObject();
                // Same unchecked cast as the vertical position above, using the value from cdav.
                DimensionTextHorizontalPosition result = (DimensionTextHorizontalPosition)Module1.cdav((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double DimensionTextDistance
        {
            get
            {
                this.EnsureObject();
                // Returned as read from cdau, without conversion.
                double result = Module1.cdau((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                this.EnsureObject();
                // The native int becomes a DimensionTextPositionAngleType without validation.
                DimensionTextPositionAngleType result = (DimensionTextPositionAngleType)Module1.cdat((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double DimensionTextAngle
        {
            get
            {
                this.EnsureObject();
                // A raw double from cdas. It is returned whatever DimensionTextAngleType says, so
                // callers pick which to honour.
                double result = Module1.cdas((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool DimensionTextFullWidth
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // True only when cdar returns exactly 1.
                if (Module1.cdar((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionToleranceType ToleranceType
        {
            get
            {
                this.EnsureObject();
                // Unchecked cast. An undefined native value is still returned as a
                // DimensionToleranceType.
                DimensionToleranceType result = (DimensionToleranceType)Module1.cdaq((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Tolerance1
        {
            get
            {
                this.EnsureObject();
                // Read independently of ToleranceType. The value is returned even when the
                // tolerance type might not use it.
                double result = Module1.cdap((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double Tolerance2
        {
            get
            {
                this.EnsureObject();
                // Read from cdao, separately from Tolerance1, with no ordering or sign check
                // between the two.
                double result = Module1.cdao((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowDimensionTextToleranceLimits
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Exact-1 rule: only a native 1 gives true.
                if (Module1.cdan((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int TolerancePrecision
        {
            get
            {
                this.EnsureObject();
                // Converted with the int cast and returned unbounded, like Precision.
                int result = (int)Module1.cdam((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowToleranceZero
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // From here, the tolerance zero flags map to ccsx, ccsw, ccsy, ccsz and ccta. Each
                // is evaluated on its own, and each is true only for a native 1.
                if (Module1.ccsx((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowToleranceAboveZero
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Reads ccsw, independent of ShowToleranceZero above.
                if (Module1.ccsw((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowToleranceUnitZero1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Paired with ShowToleranceUnitZero2, which reads ccsz; the two are not combined.
                if (Module1.ccsy((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowToleranceUnitZero2
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Same exact-1 test, applied to ccsz.
                if (Module1.ccsz((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ShowToleranceMinusZeroMark
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Last of the tolerance zero flags, read from ccta.
                if (Module1.ccta((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override double ToleranceTextSizeRatio
        {
            get
            {
                this.EnsureObject();
                // The ratio is returned unchanged. No check is made for zero or negative values.
                double result = Module1.cdal((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Written with the full namespace, so this resolves to the ObleTia.WelnoRex type
                // whatever other TextVerticalArrangeType is in scope.
                ObleTia.WelnoRex.TextVerticalArrangeType result = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cdak((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Unchecked enum cast from the value returned by cdaj.
                TextHorizontalArrangeType result = (TextHorizontalArrangeType)Module1.cdaj((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool ToleranceAddParenthesis
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // True only when cdai returns exactly 1.
                if (Module1.cdai((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Managed-only string. Setting it does not reach the native feature.
        /// </summary>
        public override string PreText { get; set; }

        public override DimensionTextStepType InsideTextType
        {
            get
            {
                this.EnsureObject();
                // Only the step type comes from native code. The inside texts themselves are the
                // auto-properties below.
                DimensionTextStepType result = (DimensionTextStepType)Module1.cdah((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// InsideText1 and InsideTex2 are independent managed-only strings. The native side
        /// supplies only their step type, size ratio and arrangement.
        /// </summary>
        public override string InsideText1 { get; set; }

        public override string InsideTex2 { get; set; }

        public override double InsideTextSizeRatio
        {
            get
            {
                this.EnsureObject();
                // Returned as read from cdae, like the tolerance and post-text ratios.
                double result = Module1.cdae((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Fully qualified, like the tolerance arrangement type, with an unchecked cast.
                ObleTia.WelnoRex.TextVerticalArrangeType result = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cdad((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Unchecked cast from the value returned by cdac.
                TextHorizontalArrangeType result = (TextHorizontalArrangeType)Module1.cdac((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override DimensionTextStepType PostTextType
        {
            get
            {
                this.EnsureObject();
                // Mirrors InsideTextType, but reads cdab for the post text.
                DimensionTextStepType result = (DimensionTextStepType)Module1.cdab((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// PostText1 and PostText2 are stored only in this object, each separately.
        /// </summary>
        public override string PostText1 { get; set; }

        public override string PostText2 { get; set; }

        public override double PostTextSizeRatio
        {
            get
            {
                this.EnsureObject();
                // Passed through unchanged from cdaa.
                double result = Module1.cdaa((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Unchecked cast from the value returned by cczz, fully qualified like the other
                // vertical arrangements.
                ObleTia.WelnoRex.TextVerticalArrangeType result = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cczz((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                this.EnsureObject();
                // Unchecked cast from the value returned by cczy.
                TextHorizontalArrangeType result = (TextHorizontalArrangeType)Module1.cczy((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool AutoArrowPosition
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                int num;
                // Exact-1 rule: a native 1 gives true, and anything else gives false.
                if (Module1.cczx((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                bool result = num != 0;
                GC.KeepAlive(this);
                return result;
            }
        }

        public override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                this.EnsureObject();
                // Read regardless of AutoArrowPosition. Callers decide whether this mode applies.
                NotSettledArrowPositionMode result = (NotSettledArrowPositionMode)Module1.cczw((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int ColorNumber
        {
            get
            {
                this.EnsureObject();
                // Gives the raw number with no Temporary check and no table lookup, so for a
                // temporary shape this can return a value while Color returns null. For example, a
                // native 3 here is the number Color would pass to GetColorByNumber.
                int result = (int)Module1.bxns(this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int LinetypeNumber
        {
            get
            {
                this.EnsureObject();
                // Same raw bxnt value that Linetype resolves, with no Temporary check.
                int result = (int)Module1.bxnt(this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int LinewidthNumber
        {
            get
            {
                this.EnsureObject();
                // Same raw bxnu value that Linewidth resolves, with no Temporary check.
                int result = (int)Module1.bxnu(this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int TextColorNumber
        {
            get
            {
                this.EnsureObject();
                // Same cdbh value that TextColor resolves through the color table, returned here
                // without the Temporary check.
                int result = (int)Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
