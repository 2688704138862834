/*
 * Gives read access to the dimension and text-styling settings of a shape that is backed by a
 * native dimension feature, reading each value from native code on every get rather than caching
 * it. Each computed getter follows the same sequence: call EnsureObject, fetch the native feature
 * pointer, call one native accessor, convert the result, then call GC.KeepAlive(this).
 * Dimension-specific accessors take the pointer cast to Dimension2dFeatureBase*, while the shared
 * color, linetype and linewidth accessors take it uncast. The item-returning properties resolve
 * native numbers through the owning document's tables and return null for temporary shapes, while
 * the *Number properties return the raw numbers. The string and point properties are ordinary
 * auto-properties kept only in managed memory.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    /// <summary>
    /// Abstract base whose native-backed properties are read-only here; concrete dimension shapes
    /// derive from it and inherit these getters together with the auto-properties declared below.
    /// </summary>
    internal abstract class DimensionShapeBase4 : NativeShapeBase7
    {
        /// <summary>
        /// Does no setup of its own; the native object is not touched until a getter calls
        /// EnsureObject.
        /// </summary>
        public DimensionShapeBase4()
        {
        }

        /// <summary>
        /// Resolves the native color number into a ColorItem from the document's color table;
        /// ColorNumber below reads the same native value but returns it raw and skips the
        /// temporary-shape check.
        /// </summary>
        public override ColorItem Color
        {
            get
            {
                unsafe
                {
                    // EnsureObject comes before GetNativeFeature in every getter so the native
                    // pointer is requested only after the object has been ensured.
                    this.EnsureObject();
                    // Temporary shapes return null before the document's color table is consulted,
                    // so callers of this property must handle a null result.
                    if (base.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }
                    // bxns is given the uncast feature pointer from the base class, unlike the
                    // dimension-specific getters further down; its result is stored straight into
                    // an int and passed to GetColorByNumber.
                    int num = Module1.bxns(base.GetNativeFeature());
                    ColorItem item = base.doc.Colors.GetColorByNumber(num);
                    // KeepAlive is placed after the native read and the table lookup so this
                    // wrapper stays reachable for the whole time its native pointer is in use.
                    GC.KeepAlive(this);
                    return item;
                }
            }
        }

        /// <summary>
        /// Same flow as Color, but it reads the linetype number through bxnt and resolves it
        /// through doc.Linetypes; temporary shapes again give null.
        /// </summary>
        public override LinetypeItem Linetype
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    if (base.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }
                    int num = Module1.bxnt(base.GetNativeFeature());
                    LinetypeItem item = base.doc.Linetypes.GetLinetypeByNumber(num);
                    GC.KeepAlive(this);
                    return item;
                }
            }
        }

        /// <summary>
        /// Same flow as Color, using bxnu for the number and doc.Linewidths for the lookup;
        /// temporary shapes give null.
        /// </summary>
        public override LinewidthItem Linewidth
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    if (base.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }
                    int num = Module1.bxnu(base.GetNativeFeature());
                    LinewidthItem item = base.doc.Linewidths.GetLinewidthByNumber(num);
                    GC.KeepAlive(this);
                    return item;
                }
            }
        }

        /// <summary>
        /// Plain auto-property, so the value lives only in this managed object and no native call
        /// reads or writes it.
        /// </summary>
        public override string DimensionText { get; set; }

        /// <summary>
        /// A separate auto-property from DimensionText with its own backing field; assigning one
        /// leaves the other unchanged.
        /// </summary>
        public override string DimentionText { get; set; }

        public override bool AutoDimensionText
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The test here is inverted compared with the other flags in this class: the
                    // property is true when bxvs returns anything other than 1, so 0 gives true, 1
                    // gives false and 2 gives true.
                    bool flag1 = (Module1.bxvs((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1);
                    bool flag = flag1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The native enum is cast by number, so member values of DimTextPosFreeMode
                    // and DimensionTextPositionFreeMode must match one for one; an unmatched
                    // number passes through as an unnamed enum value and does not throw.
                    DimTextPosFreeMode dimTextPosFreeMode = Module1.bxvr((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextPositionFreeMode)(dimTextPosFreeMode);
                }
            }
        }

        /// <summary>
        /// Auto-property kept in managed memory only; it is not synchronised with the native
        /// feature.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint { get; set; }

        /// <summary>
        /// Separate backing field from DimensionTextPoint; the two values are independent.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint { get; set; }

        public override bool ExtendDimensionLine
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Only an exact native value of 1 yields true; 0, 2 or -1 all yield false. The
                    // other boolean getters that compare with 1 follow the same rule.
                    bool flag = Module1.ccsp((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool AlwaysDimensionLineInside
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    bool flag = Module1.ccsq((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        /// <summary>
        /// Managed-only auto-property; the native font settings below are read separately through
        /// their own accessors.
        /// </summary>
        public override string FontName { get; set; }

        public override bool UseTextColor
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when cdbj returns exactly 1.
                    bool flag = Module1.cdbj((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        /// <summary>
        /// Works like Color but takes its number from the dimension-specific accessor cdbh;
        /// TextColorNumber reads the same value without the temporary check.
        /// </summary>
        public override ColorItem TextColor
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Returns null for temporary shapes before the document's color table is
                    // consulted.
                    if (base.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    {
                        return null;
                    }
                    int num = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());

                    ColorItem item = base.doc.Colors.GetColorByNumber(num);
                    GC.KeepAlive(this);
                    return item;
                }
            }
        }

        public override bool Bold
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Unlike most flags here, Bold tests for any nonzero value, so a native 2 or
                    // -1 reads as true.
                    bool flag = Module1.cdbf((Dimension2dFeatureBase*)this.GetNativeFeature()) != 0;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override double Slant
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The native double is returned unchanged, with no unit or range conversion in
                    // this layer.
                    double num = Module1.cdbd((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override double FontHeight
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Passed through as returned by cdfa, with no scaling applied.
                    double num = Module1.cdfa((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override double WidthScale
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Returned directly from cdba; no clamping is done here.
                    double num = Module1.cdba((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override double Spacing
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // This value comes from NativeMethods.DimensionGetSpacing rather than a
                    // Module1 accessor, but the EnsureObject and KeepAlive steps around the call
                    // stay the same.
                    double num = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override int Precision
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The native short is widened to int without any change in value, so a native
                    // -1 is returned as -1 and the range stays within short.
                    short num = Module1.cdax((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }

        public override bool ShowZero
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccst returns exactly 1.
                    bool flag = Module1.ccst((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowAboveZero
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccss returns exactly 1.
                    bool flag = Module1.ccss((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowUnitZero1
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // ccsu must return exactly 1 for true.
                    bool flag = Module1.ccsu((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowUnitZero2
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // ccsv must return exactly 1 for true.
                    bool flag = Module1.ccsv((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Cast by numeric value from DimValueVerticalPos, so the two enums must keep
                    // matching member numbers.
                    DimValueVerticalPos dimValueVerticalPos = Module1.cdaw((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextVerticalPosition)(dimValueVerticalPos);
                }
            }
        }

        public override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Cast by numeric value from DimValuePosHorizonPos; a number with no named
                    // member in the public enum passes through unnamed.
                    DimValuePosHorizonPos dimValuePosHorizonPos = Module1.cdav((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextHorizontalPosition)(dimValuePosHorizonPos);
                }
            }
        }

        public override double DimensionTextDistance
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Raw double from cdau, returned unchanged.
                    double num = Module1.cdau((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric cast from DimValuePosAngleType; this works only while both enums
                    // keep the same member values.
                    DimValuePosAngleType dimValuePosAngleType = Module1.cdat((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextPositionAngleType)(dimValuePosAngleType);
                }
            }
        }

        public override double DimensionTextAngle
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Raw double from cdas; no degree or radian conversion is done here.
                    double num = Module1.cdas((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override bool DimensionTextFullWidth
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only for an exact native 1.
                    bool flag = Module1.cdar((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override DimensionToleranceType ToleranceType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric cast from DimToleranceType to the public DimensionToleranceType.
                    DimToleranceType dimToleranceType = Module1.cdaq((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionToleranceType)(dimToleranceType);
                }
            }
        }

        public override double Tolerance1
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Returned as read from cdap without adjustment.
                    double num = Module1.cdap((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override double Tolerance2
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Returned as read from cdao without adjustment.
                    double num = Module1.cdao((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override bool ShowDimensionTextToleranceLimits
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Exact comparison with 1, like the other display flags.
                    bool flag = Module1.cdan((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override int TolerancePrecision
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Widened from short in the same way as Precision, so the value never exceeds
                    // the short range.
                    short num = Module1.cdam((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }

        public override bool ShowToleranceZero
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccsx returns 1.
                    bool flag = Module1.ccsx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowToleranceAboveZero
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccsw returns 1.
                    bool flag = Module1.ccsw((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowToleranceUnitZero1
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccsy returns 1.
                    bool flag = Module1.ccsy((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowToleranceUnitZero2
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccsz returns 1.
                    bool flag = Module1.ccsz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override bool ShowToleranceMinusZeroMark
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when ccta returns 1.
                    bool flag = Module1.ccta((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override double ToleranceTextSizeRatio
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Raw ratio from cdal, returned unchanged.
                    double num = Module1.cdal((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The unqualified TextVerticalArrangeType is the type cdak returns; the cast
                    // uses the fully qualified ObleTia.WelnoRex name to pick the public enum, and
                    // the conversion is by numeric value.
                    TextVerticalArrangeType textVerticalArrangeType = Module1.cdak((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ObleTia.WelnoRex.TextVerticalArrangeType)(textVerticalArrangeType);
                }
            }
        }

        public override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // TextHorizonArrangeType from cdaj is cast by number to the public
                    // TextHorizontalArrangeType.
                    TextHorizonArrangeType textHorizonArrangeType = Module1.cdaj((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (TextHorizontalArrangeType)(textHorizonArrangeType);
                }
            }
        }

        public override bool ToleranceAddParenthesis
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when cdai returns exactly 1.
                    bool flag = Module1.cdai((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        /// <summary>
        /// Managed-only auto-property, independent of the native feature.
        /// </summary>
        public override string PreText { get; set; }

        public override DimensionTextStepType InsideTextType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric cast from DimAddTextStepType; PostTextType below uses the same
                    // conversion with a different accessor.
                    DimAddTextStepType dimAddTextStepType = Module1.cdah((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextStepType)(dimAddTextStepType);
                }
            }
        }

        /// <summary>
        /// Managed-only string; it is not written to the native feature by this class.
        /// </summary>
        public override string InsideText1 { get; set; }

        /// <summary>
        /// Managed-only string with its own backing field, independent of InsideText1.
        /// </summary>
        public override string InsideTex2 { get; set; }

        public override double InsideTextSizeRatio
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Raw double from cdae, returned unchanged.
                    double num = Module1.cdae((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Same qualified-name cast as ToleranceVerticalArrangeType, reading through
                    // cdad.
                    TextVerticalArrangeType textVerticalArrangeType = Module1.cdad((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ObleTia.WelnoRex.TextVerticalArrangeType)(textVerticalArrangeType);
                }
            }
        }

        public override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric enum cast from the cdac result.
                    TextHorizonArrangeType textHorizonArrangeType = Module1.cdac((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (TextHorizontalArrangeType)(textHorizonArrangeType);
                }
            }
        }

        public override DimensionTextStepType PostTextType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Converted the same way as InsideTextType, reading through cdab.
                    DimAddTextStepType dimAddTextStepType = Module1.cdab((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (DimensionTextStepType)(dimAddTextStepType);
                }
            }
        }

        /// <summary>
        /// Auto-property kept only in managed memory.
        /// </summary>
        public override string PostText1 { get; set; }

        /// <summary>
        /// Separate backing field from PostText1.
        /// </summary>
        public override string PostText2 { get; set; }

        public override double PostTextSizeRatio
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Raw double from cdaa, returned unchanged.
                    double num = Module1.cdaa((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return num;
                }
            }
        }

        public override ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Qualified-name cast to the public vertical arrange enum, reading through
                    // cczz.
                    TextVerticalArrangeType textVerticalArrangeType = Module1.cczz((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (ObleTia.WelnoRex.TextVerticalArrangeType)(textVerticalArrangeType);
                }
            }
        }

        public override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric enum cast from the cczy result.
                    TextHorizonArrangeType textHorizonArrangeType = Module1.cczy((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (TextHorizontalArrangeType)(textHorizonArrangeType);
                }
            }
        }

        public override bool AutoArrowPosition
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // True only when cczx returns exactly 1.
                    bool flag = Module1.cczx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
                    GC.KeepAlive(this);
                    return flag;
                }
            }
        }

        public override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Numeric cast from NotSettledArrowPosMode to the public enum.
                    NotSettledArrowPosMode notSettledArrowPosMode = Module1.cczw((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (NotSettledArrowPositionMode)(notSettledArrowPosMode);
                }
            }
        }

        /// <summary>
        /// Reads the same bxns value that Color resolves, but there is no temporary-shape check, so
        /// it returns a number even when Color would return null.
        /// </summary>
        public override int ColorNumber
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // The short result is widened to int; this getter calls this.GetNativeFeature,
                    // whereas Color calls base.GetNativeFeature.
                    short num = Module1.bxns(this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }

        public override int LinetypeNumber
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Same native read as Linetype, returned raw with no temporary-shape check.
                    short num = Module1.bxnt(this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }

        public override int LinewidthNumber
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Same native read as Linewidth, returned as an int and usable on temporary
                    // shapes.
                    short num = Module1.bxnu(this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }

        public override int TextColorNumber
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // Reads through cdbh like TextColor, but skips the temporary check and the
                    // table lookup, returning the widened short.
                    short num = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
                    GC.KeepAlive(this);
                    return (int)(num);
                }
            }
        }
    }
}
