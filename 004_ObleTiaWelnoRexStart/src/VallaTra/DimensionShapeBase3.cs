/*
 * Exposes the settings of a two-dimensional dimension shape by reading them one at a time from a
 * native feature. Each native-backed getter calls EnsureObject first. Unless it returns early for
 * a temporary shape, it then takes the raw pointer from GetNativeFeature and passes it to a
 * Module1 or NativeMethods function. It converts the raw result into a bool, int, double, enum or
 * document table item, and calls GC.KeepAlive before returning. Color, linetype, linewidth and
 * text color each come in two forms: a raw number, and an item looked up through the doc tables
 * that is null for temporary shapes. The text strings and text points are plain managed
 * auto-properties with no native link.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex.Library.RcLibraryCLR;
using ObleTia.WelnoRex.Library.RcLibraryCLR.Native;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Smart;
using ObleTia.WelnoRex.Fields;
using ObleTia.WelnoRex.Library;

namespace VallaTra
{
	/// <summary>
	/// Abstract base that overrides only getters of ShapeClassBase. It relies on the inherited
	/// shapeClassType, doc, EnsureObject and GetNativeFeature being usable before any getter here
	/// runs.
	/// </summary>
	internal abstract class DimensionShapeBase3 : ShapeClassBase
	{
		/// <summary>
		/// Does no setup of its own; all state used by the getters comes from the base type.
		/// </summary>
		public DimensionShapeBase3()
		{
		}

		public unsafe override ObleTia.WelnoRex.ColorItem Color
		{
			get
			{
				this.EnsureObject();
				// A temporary shape skips both the native read and the table lookup, so the caller
				// gets null rather than the item for whatever number the feature might hold.
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.ColorItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					// The pointer is cast to Feature* for this general attribute, and the short is
					// widened to int for GetColorByNumber without loss: a stored 5 is looked up as
					// 5, and -1 stays -1.
					short number = Module1.bxns((Feature*)this.GetNativeFeature());
					result = this.doc.Colors.GetColorByNumber((int)number);
					// Keeps this object reachable until after the native call, so the garbage
					// collector cannot treat it as dead while the raw pointer from
					// GetNativeFeature is still in use.
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				// Same temporary rule as Color: no native read and a null result.
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinetypeItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					// Reads the linetype number from the general feature and resolves it through
					// doc.Linetypes in the same way Color resolves colors.
					short number = Module1.bxnt((Feature*)this.GetNativeFeature());
					result = this.doc.Linetypes.GetLinetypeByNumber((int)number);
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				// Same temporary rule as Color and Linetype.
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinewidthItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					// Reads the linewidth number and resolves it through doc.Linewidths.
					short number = Module1.bxnu((Feature*)this.GetNativeFeature());
					result = this.doc.Linewidths.GetLinewidthByNumber((int)number);
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		/// <summary>
		/// Auto-property: the value lives only in this managed object, starts as null, and is
		/// neither read from nor written to the native feature.
		/// </summary>
		public override string DimensionText { get; set; }

		/// <summary>
		/// Has its own backing field, so setting DimensionText leaves this value unchanged, and the
		/// reverse is also true.
		/// </summary>
		public override string DimentionText { get; set; }

		public unsafe override bool AutoDimensionText
		{
			// Declares one-byte marshaling for the returned bool when the getter is called across
			// interop.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				int state;
				// Any result other than 1 counts as automatic: 0 gives true, 1 gives false, and a
				// 2 also gives true. This is the reverse of the == 1 test used by the other flags.
				bool isAuto = Module1.bxvs((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1;
				if (isAuto)
				{
					state = 1;
				}
				else
				{
					state = 0;
				}
				// state only carries the branch result, so value ends up equal to isAuto.
				bool value = state != 0;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				this.EnsureObject();
				// The native enum is cast by its numeric value, so the two enums must keep
				// matching numbers. A native value with no managed member still passes through as
				// an undefined enum value.
				DimTextPosFreeMode dimTextPosFreeMode = Module1.bxvr((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextPositionFreeMode)dimTextPosFreeMode;
			}
		}

		/// <summary>
		/// Managed-only point, default Point2d until set. It is not synced with the native text
		/// position.
		/// </summary>
		public override Point2d DimensionTextPoint { get; set; }

		/// <summary>
		/// Separate backing field from DimensionTextPoint. The two points do not share a value.
		/// </summary>
		public override Point2d DimentionTextPoint { get; set; }

		public unsafe override bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// The cast to Dimension2dFeatureBase* is unchecked, so this getter assumes
				// GetNativeFeature returns a dimension feature. Only exactly 1 counts as true; 0,
				// 2 or any other value gives false.
				bool value = Module1.ccsp((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool AlwaysDimensionLineInside
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsq((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		/// <summary>
		/// Managed-only font name, null until set.
		/// </summary>
		public override string FontName { get; set; }

		public unsafe override bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Same exact-1 test: a native 2 reads as false.
				bool value = Module1.cdbj((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.ColorItem TextColor
		{
			get
			{
				this.EnsureObject();
				// Same temporary rule as Color, but the number comes from the dimension text
				// settings rather than the general feature color.
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.ColorItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					// The number is read through the dimension pointer, yet it is resolved through
					// the same doc.Colors table as Color.
					short number = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
					result = this.doc.Colors.GetColorByNumber((int)number);
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe override bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				int state;
				// Unlike the == 1 flags, Bold treats any nonzero value as true. A native 2
				// therefore gives true here but would give false in ShowZero.
				bool isZero = Module1.cdbf((Dimension2dFeatureBase*)this.GetNativeFeature()) == 0;
				if (isZero)
				{
					state = 0;
				}
				else
				{
					state = 1;
				}
				bool value = state != 0;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double Slant
		{
			get
			{
				this.EnsureObject();
				// The double is returned as stored, with no unit conversion or range check.
				double value = Module1.cdbd((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double FontHeight
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdfa((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double WidthScale
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdba((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double Spacing
		{
			get
			{
				this.EnsureObject();
				// Reads through NativeMethods instead of Module1, but follows the same
				// EnsureObject, pointer and KeepAlive sequence.
				double value = NativeMethods.DimensionGetSpacing((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override int Precision
		{
			get
			{
				this.EnsureObject();
				// The short is widened to int with its sign kept, so a stored 3 returns 3 and a
				// stored -1 returns -1.
				short value = Module1.cdax((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)value;
			}
		}

		public unsafe override bool ShowZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// The zero-display flags below all use the exact-1 test.
				bool value = Module1.ccst((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccss((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsu((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsv((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				this.EnsureObject();
				// Cast by number into the managed vertical position enum. Values are not
				// validated.
				DimValueVerticalPos value = Module1.cdaw((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextVerticalPosition)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				this.EnsureObject();
				// Cast by number into the managed horizontal position enum.
				DimValuePosHorizonPos value = Module1.cdav((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextHorizontalPosition)value;
			}
		}

		public unsafe override double DimensionTextDistance
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdau((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				this.EnsureObject();
				// The angle type read here is independent of DimensionTextAngle. The getters do
				// not combine them.
				DimValuePosAngleType value = Module1.cdat((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextPositionAngleType)value;
			}
		}

		public unsafe override double DimensionTextAngle
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdas((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool DimensionTextFullWidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cdar((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionToleranceType ToleranceType
		{
			get
			{
				this.EnsureObject();
				// Cast by number into the managed tolerance type. Tolerance1 and Tolerance2 are
				// read separately, whatever this type is.
				DimToleranceType value = Module1.cdaq((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionToleranceType)value;
			}
		}

		public unsafe override double Tolerance1
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdap((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double Tolerance2
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdao((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowDimensionTextToleranceLimits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cdan((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override int TolerancePrecision
		{
			get
			{
				this.EnsureObject();
				// Tolerance precision, widened from short the same way as Precision.
				short value = Module1.cdam((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)value;
			}
		}

		public unsafe override bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowToleranceAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsw((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowToleranceUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsy((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowToleranceUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccsz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowToleranceMinusZeroMark
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Exact-1 test, so only a stored 1 shows the mark.
				bool value = Module1.ccta((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double ToleranceTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdal((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				// The native and managed arrangement enums have different type names and are
				// matched only by number.
				TextVerticalArrangeType value = Module1.cdak((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				TextHorizonArrangeType value = Module1.cdaj((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextHorizontalArrangeType)value;
			}
		}

		public unsafe override bool ToleranceAddParenthesis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cdai((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		/// <summary>
		/// Managed-only prefix text, null until set.
		/// </summary>
		public override string PreText { get; set; }

		public unsafe override ObleTia.WelnoRex.DimensionTextStepType InsideTextType
		{
			get
			{
				this.EnsureObject();
				// Step type for the inside text. The managed strings InsideText1 and InsideTex2
				// are not derived from it.
				DimAddTextStepType value = Module1.cdah((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextStepType)value;
			}
		}

		/// <summary>
		/// Managed-only inside text, with no native link.
		/// </summary>
		public override string InsideText1 { get; set; }

		/// <summary>
		/// Separate managed-only inside text with its own backing field.
		/// </summary>
		public override string InsideTex2 { get; set; }

		public unsafe override double InsideTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdae((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				TextVerticalArrangeType value = Module1.cdad((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				TextHorizonArrangeType value = Module1.cdac((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextHorizontalArrangeType)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.DimensionTextStepType PostTextType
		{
			get
			{
				this.EnsureObject();
				// The post text type is read the same way as InsideTextType, from its own native
				// call.
				DimAddTextStepType value = Module1.cdab((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.DimensionTextStepType)value;
			}
		}

		/// <summary>
		/// Managed-only post text, null until set.
		/// </summary>
		public override string PostText1 { get; set; }

		public override string PostText2 { get; set; }

		public unsafe override double PostTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdaa((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				TextVerticalArrangeType value = Module1.cczz((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextVerticalArrangeType)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				TextHorizonArrangeType value = Module1.cczy((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.TextHorizontalArrangeType)value;
			}
		}

		public unsafe override bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Exact-1 test: only a stored 1 means automatic arrow placement.
				bool value = Module1.cczx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				this.EnsureObject();
				// Cast by number into the managed arrow position mode.
				NotSettledArrowPosMode value = Module1.cczw((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.NotSettledArrowPositionMode)value;
			}
		}

		public unsafe override int ColorNumber
		{
			get
			{
				this.EnsureObject();
				// Unlike Color, this getter does not check for a temporary shape. It returns the
				// raw number from the same bxns call even when Color would return null.
				short number = Module1.bxns((Feature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}

		public unsafe override int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				// Raw linetype number from the same call as Linetype, with no temporary check and
				// no table lookup.
				short number = Module1.bxnt((Feature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}

		public unsafe override int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				// Raw linewidth number from the same call as Linewidth, with no temporary check.
				short number = Module1.bxnu((Feature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}

		public unsafe override int TextColorNumber
		{
			get
			{
				this.EnsureObject();
				// Raw text color number from the same cdbh call as TextColor. It is returned for
				// temporary shapes too.
				short number = Module1.cdbh((Dimension2dFeatureBase*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}
	}
}
