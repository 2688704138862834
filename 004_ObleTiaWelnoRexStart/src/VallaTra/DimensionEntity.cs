/*
 * Exposes the same dimension settings as read-only overrides on a NativeShapeBase6-derived shape,
 * and pulls each value from the native feature at call time rather than caching it. Most
 * native-backed getters call EnsureObject, cast this.GetNativeFeature() directly to
 * Dimension2dFeatureBase* for one Module1 or NativeMethods read, and call GC.KeepAlive(this)
 * before returning. Color, Linetype, Linewidth and TextColor resolve numbers through the inherited
 * doc and give null for Temporary shapes; the matching Number properties return the raw values.
 * Text strings and text points are managed auto-properties with no link to the native feature.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
  /// <summary>
  /// Abstract; doc, shapeClassType, EnsureObject and GetNativeFeature come from the base chain, and
  /// the unchecked pointer cast assumes the native feature is a Dimension2dFeatureBase.
  /// </summary>
  internal abstract class DimensionEntity : NativeShapeBase6
  {
		/// <summary>
		/// Empty constructor; all setup is left to the base class constructor.
		/// </summary>
		public DimensionEntity()
    {}

    /// <summary>
    /// Null for Temporary shapes; otherwise the Module1.bxns number of the feature is looked up in
    /// doc.Colors, so the item returned depends on that document's colors collection.
    /// </summary>
    public override unsafe ObleTia.WelnoRex.ColorItem Color
    {
        get
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // Returning before GetNativeFeature means no pointer is live here, so this path
                // skips GC.KeepAlive.
                return null;
            }
            ObleTia.WelnoRex.ColorItem ret = this.doc.Colors.GetColorByNumber(Module1.bxns(this.GetNativeFeature()));
            // Placed after the lookup so the wrapper cannot be collected while the pointer it
            // handed to Module1 is still needed.
            GC.KeepAlive(this);
            return ret;
        }
    }
    
    public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
    {
        get
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return null;
            }
            // Resolves the Module1.bxnt number through doc.Linetypes in one expression; Temporary
            // shapes return null earlier.
            ObleTia.WelnoRex.LinetypeItem ret = this.doc.Linetypes.GetLinetypeByNumber(Module1.bxnt(this.GetNativeFeature()));
            GC.KeepAlive(this);
            return ret;
        }
    }
    
    public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
    {
        get
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return null;
            }
            // Resolves the Module1.bxnu number through doc.Linewidths; LinewidthNumber reads the
            // same value without the Temporary check.
            ObleTia.WelnoRex.LinewidthItem ret = this.doc.Linewidths.GetLinewidthByNumber(Module1.bxnu(this.GetNativeFeature()));
            GC.KeepAlive(this);
            return ret;
        }
    }
    
	  /// <summary>
	  /// Managed-only auto-property; assigning it changes nothing in the native feature, and
	  /// reading it never consults that feature.
	  /// </summary>
	  public override string DimensionText
	  {
		  get;
		  set;
	  }
	  
	  /// <summary>
	  /// Separate storage from DimensionText, so the two can hold different strings.
	  /// </summary>
	  public override string DimentionText
	  {
		  get;
		  set;
	  }
	  
	  public override unsafe bool AutoDimensionText
	  {
		  get
		  {
			  EnsureObject();
			  // Inverted mapping: a native 1 gives false, and any other value, such as 0, gives
			  // true.
			  bool ret = (Module1.bxvs((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1) ? true : false;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
	  {
		  get
		  {
			  EnsureObject();
			  // Direct cast of the native value, so an integer with no named
			  // DimensionTextPositionFreeMode member is returned as is, not rejected.
			  ObleTia.WelnoRex.DimensionTextPositionFreeMode ret = (ObleTia.WelnoRex.DimensionTextPositionFreeMode)Module1.bxvr((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// Kept only in managed memory; DimentionTextPoint is an independent auto-property that does
	  /// not follow changes to this one.
	  /// </summary>
	  public override ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint
	  {
		  get;
		  set;
	  }
	  
	  public override ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint
	  {
		  get;
		  set;
	  }
	  
	  public override unsafe bool ExtendDimensionLine
	  {
		  get
		  {
			  EnsureObject();
			  // True only for an exact native 1; a 2 or -1 gives false.
			  bool ret = Module1.ccsp((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool AlwaysDimensionLineInside
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccsq((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// A managed-only string, while FontHeight, Slant and WidthScale below come from the native
	  /// feature.
	  /// </summary>
	  public override string FontName
	  {
		  get;
		  set;
	  }
	  
	  public override unsafe bool UseTextColor
	  {
		  get
		  {
			  EnsureObject();
			  // Reports only the native flag; TextColor below resolves a color whether this is
			  // true or false.
			  bool ret = Module1.cdbj((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.ColorItem TextColor
	  {
		  get
		  {
			  EnsureObject();
			  if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			  {
				  return null;
			  }
			  // Resolves the Module1.cdbh number, which TextColorNumber also returns, in
			  // doc.Colors; null for Temporary shapes.
			  ObleTia.WelnoRex.ColorItem ret = this.doc.Colors.GetColorByNumber(Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature()));
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool Bold
	  {
		  get
		  {
			  EnsureObject();
			  // Any nonzero native value maps to true, so a 2 gives Bold true where the == 1 flags
			  // such as ShowZero would give false.
			  bool ret = (Module1.cdbf((Dimension2dFeatureBase*)this.GetNativeFeature()) == 0) ? false : true;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double Slant
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdbd((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double FontHeight
	  {
		  get
		  {
			  EnsureObject();
			  // Returned exactly as the native double, with no unit conversion in this class.
			  double ret = Module1.cdfa((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double WidthScale
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdba((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double Spacing
	  {
		  get
		  {
			  EnsureObject();
			  // The only value here read through NativeMethods rather than Module1; the
			  // surrounding EnsureObject and KeepAlive steps are the same.
			  double ret = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe int Precision
	  {
		  get
		  {
			  EnsureObject();
			  // The native result is assigned straight to int, with no clamping or range check.
			  int ret = Module1.cdax((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowZero
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccst((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowAboveZero
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccss((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowUnitZero1
	  {
		  get
		  {
			  EnsureObject();
			  // ShowUnitZero1 and ShowUnitZero2 come from two distinct native reads and can
			  // differ.
			  bool ret = Module1.ccsu((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowUnitZero2
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccsv((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.DimensionTextVerticalPosition ret = (ObleTia.WelnoRex.DimensionTextVerticalPosition)Module1.cdaw((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.DimensionTextHorizontalPosition ret = (ObleTia.WelnoRex.DimensionTextHorizontalPosition)Module1.cdav((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double DimensionTextDistance
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdau((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.DimensionTextPositionAngleType ret = (ObleTia.WelnoRex.DimensionTextPositionAngleType)Module1.cdat((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double DimensionTextAngle
	  {
		  get
		  {
			  EnsureObject();
			  // DimensionTextAngle is returned as stored, independent of the type reported by
			  // DimensionTextAngleType.
			  double ret = Module1.cdas((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool DimensionTextFullWidth
	  {
		  get
		  {
			  EnsureObject();
			  // Another exact == 1 flag, read fresh from the native feature on every access.
			  bool ret = Module1.cdar((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionToleranceType ToleranceType
	  {
		  get
		  {
			  EnsureObject();
			  // Cast from the native value by underlying number; Tolerance1 and Tolerance2 are
			  // read separately and returned whatever this type is.
			  ObleTia.WelnoRex.DimensionToleranceType ret = (ObleTia.WelnoRex.DimensionToleranceType)Module1.cdaq((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double Tolerance1
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdap((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double Tolerance2
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdao((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowDimensionTextToleranceLimits
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.cdan((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe int TolerancePrecision
	  {
		  get
		  {
			  EnsureObject();
			  // Assigned to int without a range check, like Precision.
			  int ret = Module1.cdam((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowToleranceZero
	  {
		  get
		  {
			  EnsureObject();
			  // The tolerance zero flags mirror the main value flags above, but each reads its own
			  // native value.
			  bool ret = Module1.ccsx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowToleranceAboveZero
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccsw((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowToleranceUnitZero1
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccsy((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowToleranceUnitZero2
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccsz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ShowToleranceMinusZeroMark
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.ccta((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe double ToleranceTextSizeRatio
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdal((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  // The fully qualified target type selects the ObleTia.WelnoRex enum; the value is
			  // converted by underlying number without validation.
			  ObleTia.WelnoRex.TextVerticalArrangeType ret = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cdak((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.TextHorizontalArrangeType ret = (ObleTia.WelnoRex.TextHorizontalArrangeType)Module1.cdaj((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool ToleranceAddParenthesis
	  {
		  get
		  {
			  EnsureObject();
			  bool ret = Module1.cdai((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// Managed-only like the other text strings; PreText, the inside texts and the post texts
	  /// carry no native storage here, while their step types, size ratios and arrangements are
	  /// read natively.
	  /// </summary>
	  public override string PreText
	  {
		  get;
		  set;
	  }

	  public override unsafe ObleTia.WelnoRex.DimensionTextStepType InsideTextType
	  {
		  get
		  {
			  EnsureObject();
			  // InsideTextType and PostTextType read different native values but cast them to the
			  // same DimensionTextStepType.
			  ObleTia.WelnoRex.DimensionTextStepType ret = (ObleTia.WelnoRex.DimensionTextStepType)Module1.cdah((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override string InsideText1
	  {
		  get;
		  set;
	  }
	  
	  /// <summary>
	  /// Independent of InsideText1; each has its own managed backing field.
	  /// </summary>
	  public override string InsideTex2
	  {
		  get;
		  set;
	  }
	  
	  public override unsafe double InsideTextSizeRatio
	  {
		  get
		  {
			  EnsureObject();
			  // InsideTextSizeRatio, ToleranceTextSizeRatio and PostTextSizeRatio are read from
			  // three separate native values and returned as doubles without change.
			  double ret = Module1.cdae((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.TextVerticalArrangeType ret = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cdad((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.TextHorizontalArrangeType ret = (ObleTia.WelnoRex.TextHorizontalArrangeType)Module1.cdac((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.DimensionTextStepType PostTextType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.DimensionTextStepType ret = (ObleTia.WelnoRex.DimensionTextStepType)Module1.cdab((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// PostText1 and PostText2 each have their own backing field and start as null.
	  /// </summary>
	  public override string PostText1
	  {
		  get;
		  set;
	  }
	  
	  public override string PostText2
	  {
		  get;
		  set;
	  }
	  
	  public override unsafe double PostTextSizeRatio
	  {
		  get
		  {
			  EnsureObject();
			  double ret = Module1.cdaa((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.TextVerticalArrangeType ret = (ObleTia.WelnoRex.TextVerticalArrangeType)Module1.cczz((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
	  {
		  get
		  {
			  EnsureObject();
			  ObleTia.WelnoRex.TextHorizontalArrangeType ret = (ObleTia.WelnoRex.TextHorizontalArrangeType)Module1.cczy((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe bool AutoArrowPosition
	  {
		  get
		  {
			  EnsureObject();
			  // Exact == 1 comparison; a native 0 or any other value reads as false.
			  bool ret = Module1.cczx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
	  {
		  get
		  {
			  EnsureObject();
			  // Cast by underlying value; AutoArrowPosition above is a separate read and does not
			  // gate this one.
			  ObleTia.WelnoRex.NotSettledArrowPositionMode ret = (ObleTia.WelnoRex.NotSettledArrowPositionMode)Module1.cczw((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// No Temporary check, so a number is returned even for shapes whose Color is null.
	  /// </summary>
	  public override unsafe int ColorNumber
	  {
		  get
		  {
			  EnsureObject();
			  int ret = Module1.bxns(this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe int LinetypeNumber
	  {
		  get
		  {
			  EnsureObject();
			  int ret = Module1.bxnt(this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  public override unsafe int LinewidthNumber
	  {
		  get
		  {
			  EnsureObject();
			  int ret = Module1.bxnu(this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
	  
	  /// <summary>
	  /// Same native read as TextColor, returned as the raw number.
	  /// </summary>
	  public override unsafe int TextColorNumber
	  {
		  get
		  {
			  EnsureObject();
			  int ret = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
			  GC.KeepAlive(this);
			  return ret;
		  }
	  }
  }
}
