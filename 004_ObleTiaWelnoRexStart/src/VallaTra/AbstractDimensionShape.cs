/*
 * Exposes the settings of a native two-dimensional dimension feature as read-only overrides on a
 * managed shape adapter, and keeps a few text values as plain managed auto-properties. Each getter
 * that reaches native code runs in the same order: EnsureObject, then GetNativeFeature and one
 * Module1 or NativeMethods call, then GC.KeepAlive(this) before returning. Native integers become
 * booleans by comparison with 1 or 0, and native enums become the public enums by direct cast.
 * Color, linetype and linewidth numbers are turned into items through the collections of the
 * inherited doc.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.InteropServices;

namespace VallaTra
{
	/// <summary>
	/// Abstract adapter whose members rely on the inherited doc, shapeClassType, EnsureObject and
	/// GetNativeFeature. The dimension getters reinterpret the native pointer as
	/// Dimension2dFeatureBase* through void* with no runtime check, so it must really point at such
	/// a feature.
	/// </summary>
	internal abstract class AbstractDimensionShape : ShapeAdapterBase
	{
		/// <summary>
		/// Adds no setup beyond the base constructor.
		/// </summary>
		public AbstractDimensionShape()
		{
		}

		/// <summary>
		/// For Temporary shapes this returns null without reading the native feature; otherwise the
		/// number from Module1.bxns is looked up in doc.Colors. ColorNumber reads the same number
		/// but skips the Temporary check.
		/// </summary>
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					// This exit comes before any native pointer is taken, so it needs no
					// GC.KeepAlive.
					return null;
				}
				int bxns = Module1.bxns(GetNativeFeature());
				ColorItem colorByNumber = base.doc.Colors.GetColorByNumber(bxns);
				// Keeps this wrapper reachable until the native read and the lookup are done;
				// without it the collector could treat the object as dead while the pointer from
				// GetNativeFeature is still in use.
				GC.KeepAlive(this);
				return colorByNumber;
			}
		}

		/// <summary>
		/// Same pattern as Color: null for Temporary shapes, otherwise the Module1.bxnt number
		/// resolved through doc.Linetypes; LinetypeNumber returns the raw number.
		/// </summary>
		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int bxnt = Module1.bxnt(GetNativeFeature());
				LinetypeItem linetypeByNumber = base.doc.Linetypes.GetLinetypeByNumber(bxnt);
				GC.KeepAlive(this);
				return linetypeByNumber;
			}
		}

		/// <summary>
		/// Null for Temporary shapes, otherwise the Module1.bxnu number resolved through
		/// doc.Linewidths; LinewidthNumber exposes the raw number without the Temporary check.
		/// </summary>
		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int bxnu = Module1.bxnu(GetNativeFeature());
				LinewidthItem linewidthByNumber = base.doc.Linewidths.GetLinewidthByNumber(bxnu);
				GC.KeepAlive(this);
				return linewidthByNumber;
			}
		}

		/// <summary>
		/// Auto-property: the value lives only in this object, is never read from or written to the
		/// native feature, and is null until assigned.
		/// </summary>
		public override unsafe string DimensionText
		{
			get;
			set;
		}

		/// <summary>
		/// Has its own backing field, so setting DimensionText does not change this value, and the
		/// reverse also holds.
		/// </summary>
		public override unsafe string DimentionText
		{
			get;
			set;
		}

		public unsafe override bool AutoDimensionText
		{
			// Marshals the returned bool as a single byte if the getter is called across a native
			// boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// The test is inverted compared with the other flags: a native 1 gives false, and
				// 0, 2 or any other value gives true.
				bool result = Module1.bxvs((Dimension2dFeatureBase*)(void*)GetNativeFeature()) != 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				EnsureObject();
				DimTextPosFreeMode dimTextPosFreeMode = Module1.bxvr((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				// The cast keeps the underlying integer, so a native value with no matching
				// DimensionTextPositionFreeMode member comes back as an unnamed enum value rather
				// than throwing.
				return (DimensionTextPositionFreeMode)dimTextPosFreeMode;
			}
		}

		/// <summary>
		/// Stored only in this managed object, like DimensionText; DimentionTextPoint has a
		/// separate backing field and is not kept in step with it.
		/// </summary>
		public override unsafe Point2d DimensionTextPoint
		{
			get;
			set;
		}

		public override unsafe Point2d DimentionTextPoint
		{
			get;
			set;
		}

		public unsafe override bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Only an exact native 1 yields true; 0, 2 or negative values all yield false.
				bool result = Module1.ccsp((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool AlwaysDimensionLineInside
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsq((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Unlike FontHeight, Slant and WidthScale, which are read from the native feature, the
		/// font name is a managed-only auto-property.
		/// </summary>
		public override unsafe string FontName
		{
			get;
			set;
		}

		public unsafe override bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdbj((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Uses Module1.cdbh, the same call as TextColorNumber, and resolves the number in
		/// doc.Colors; Temporary shapes get null whatever UseTextColor returns.
		/// </summary>
		public unsafe override ColorItem TextColor
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int value = Module1.cdbh((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				ColorItem colorByNumber = doc.Colors.GetColorByNumber(value);
				GC.KeepAlive(this);
				return colorByNumber;
			}
		}

		public unsafe override bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				int value;
				// Bold treats any nonzero value as true, unlike the == 1 flags: a native 2 makes
				// Bold true but would make ShowZero false.
				if (Module1.cdbf((Dimension2dFeatureBase*)(void*)GetNativeFeature()) != 0)
				{
					value = 1;
				}
				else
				{
					value = 0;
				}
				// The int is only ever 0 or 1 here, so the byte cast cannot change the outcome of
				// the nonzero test.
				bool result = (byte)value != 0;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double Slant
		{
			get
			{
				EnsureObject();
				double result = Module1.cdbd((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double FontHeight
		{
			get
			{
				EnsureObject();
				double result = Module1.cdfa((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double WidthScale
		{
			get
			{
				EnsureObject();
				double result = Module1.cdba((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double Spacing
		{
			get
			{
				EnsureObject();
				// Read through NativeMethods.DimensionGetSpacing instead of Module1, with the same
				// EnsureObject and KeepAlive order around it.
				double result = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int Precision
		{
			get
			{
				EnsureObject();
				// The native short is widened to int on return, so any value from -32768 to 32767
				// comes through unchanged.
				short result = Module1.cdax((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// ShowZero, ShowAboveZero and both unit-zero flags each read their own native
				// value; none is derived from another.
				bool result = Module1.ccst((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccss((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsu((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsv((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				EnsureObject();
				DimValueVerticalPos dimValueVerticalPos = Module1.cdaw((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionTextVerticalPosition)dimValueVerticalPos;
			}
		}

		public unsafe override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				EnsureObject();
				DimValuePosHorizonPos dimValuePosHorizonPos = Module1.cdav((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionTextHorizontalPosition)dimValuePosHorizonPos;
			}
		}

		public unsafe override double DimensionTextDistance
		{
			get
			{
				EnsureObject();
				double result = Module1.cdau((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				EnsureObject();
				// DimensionTextAngleType and DimensionTextAngle are separate native reads; the
				// angle is returned as stored whatever the type says.
				DimValuePosAngleType dimValuePosAngleType = Module1.cdat((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionTextPositionAngleType)dimValuePosAngleType;
			}
		}

		public unsafe override double DimensionTextAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.cdas((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool DimensionTextFullWidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdar((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override DimensionToleranceType ToleranceType
		{
			get
			{
				EnsureObject();
				// Cast straight from DimToleranceType; Tolerance1 and Tolerance2 are read by
				// separate calls and are returned whatever tolerance type is set.
				DimToleranceType dimToleranceType = Module1.cdaq((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionToleranceType)dimToleranceType;
			}
		}

		public unsafe override double Tolerance1
		{
			get
			{
				EnsureObject();
				double result = Module1.cdap((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double Tolerance2
		{
			get
			{
				EnsureObject();
				double result = Module1.cdao((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowDimensionTextToleranceLimits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdan((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int TolerancePrecision
		{
			get
			{
				EnsureObject();
				// Widened from short to int in the same way as Precision.
				short result = Module1.cdam((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsx((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowToleranceAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsw((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowToleranceUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsy((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowToleranceUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccsz((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowToleranceMinusZeroMark
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccta((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double ToleranceTextSizeRatio
		{
			get
			{
				EnsureObject();
				double result = Module1.cdal((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				EnsureObject();
				// The unqualified TextVerticalArrangeType here is the native value type; the
				// result is cast to the ObleTia.WelnoRex type of the same name by underlying
				// value.
				TextVerticalArrangeType textVerticalArrangeType = Module1.cdak((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)textVerticalArrangeType;
			}
		}

		public unsafe override TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				TextHorizonArrangeType textHorizonArrangeType = Module1.cdaj((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (TextHorizontalArrangeType)textHorizonArrangeType;
			}
		}

		public unsafe override bool ToleranceAddParenthesis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cdai((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Managed-only, as are the inside and post text strings; only their step types, size
		/// ratios and arrangements are read from the native feature.
		/// </summary>
		public unsafe override string PreText
		{
			get;
			set;
		}

		public unsafe override DimensionTextStepType InsideTextType
		{
			get
			{
				EnsureObject();
				DimAddTextStepType dimAddTextStepType = Module1.cdah((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionTextStepType)dimAddTextStepType;
			}
		}

		public unsafe override string InsideText1
		{
			get;
			set;
		}

		/// <summary>
		/// Independent of InsideText1; both are managed-only strings that start as null.
		/// </summary>
		public unsafe override string InsideTex2
		{
			get;
			set;
		}

		public unsafe override double InsideTextSizeRatio
		{
			get
			{
				EnsureObject();
				double result = Module1.cdae((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				TextVerticalArrangeType textVerticalArrangeType = Module1.cdad((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)textVerticalArrangeType;
			}
		}

		public unsafe override TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				TextHorizonArrangeType textHorizonArrangeType = Module1.cdac((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (TextHorizontalArrangeType)textHorizonArrangeType;
			}
		}

		public unsafe override DimensionTextStepType PostTextType
		{
			get
			{
				EnsureObject();
				// InsideTextType and PostTextType both cast from DimAddTextStepType, each from its
				// own native call.
				DimAddTextStepType dimAddTextStepType = Module1.cdab((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionTextStepType)dimAddTextStepType;
			}
		}

		public unsafe override string PostText1
		{
			get;
			set;
		}

		public unsafe override string PostText2
		{
			get;
			set;
		}

		public unsafe override double PostTextSizeRatio
		{
			get
			{
				EnsureObject();
				double result = Module1.cdaa((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				TextVerticalArrangeType textVerticalArrangeType = Module1.cczz((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)textVerticalArrangeType;
			}
		}

		public unsafe override TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				TextHorizonArrangeType textHorizonArrangeType = Module1.cczy((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (TextHorizontalArrangeType)textHorizonArrangeType;
			}
		}

		public unsafe override bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.cczx((Dimension2dFeatureBase*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				EnsureObject();
				NotSettledArrowPosMode notSettledArrowPosMode = Module1.cczw((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (NotSettledArrowPositionMode)notSettledArrowPosMode;
			}
		}

		/// <summary>
		/// No Temporary check here, so this returns a number even when Color returns null; the
		/// short from Module1.bxns is widened to int.
		/// </summary>
		public unsafe override int ColorNumber
		{
			get
			{
				EnsureObject();
				short result = Module1.bxns(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int LinetypeNumber
		{
			get
			{
				EnsureObject();
				short result = Module1.bxnt(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override int LinewidthNumber
		{
			get
			{
				EnsureObject();
				short result = Module1.bxnu(GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Reads the same native value as TextColor through Module1.cdbh, returning the raw number.
		/// </summary>
		public unsafe override int TextColorNumber
		{
			get
			{
				EnsureObject();
				short result = Module1.cdbh((Dimension2dFeatureBase*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
