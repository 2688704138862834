/*
 * Exposes an angular dimension shape as read-only properties, each filled by reading one field of
 * the native feature that GetNativeFeature points to. Every getter follows the same order:
 * EnsureObject first, then a cast of the native pointer to AngularDimension2dFeature*, one Module1
 * accessor call, a conversion to the managed type, and GC.KeepAlive(this) last. Flags are true
 * only when the native value equals 1, enums are cast by number, and style numbers are widened
 * from short to int. Color, linetype and linewidth items are looked up in the document's tables,
 * except on temporary shapes, which yield null. Text, tolerance and general line style properties
 * are inherited from DimensionShapeBase3.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex.Library.RcLibraryCLR;
using ObleTia.WelnoRex.Library.RcLibraryCLR.Native;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.IO;
using static ObleTia.WelnoRex.Drawing;
using MFCMIFC80;
using ObleTia.WelnoRex.Library;

namespace VallaTra
{
	/// <summary>
	/// Adds angle-specific values on top of the text and style properties of DimensionShapeBase3:
	/// center, start and end points, radius, arrow settings, projection lines and the angle format.
	/// Every property here has a getter only.
	/// </summary>
	internal class AngularDimensionShapeClass : DimensionShapeBase3
	{
		public AngularDimensionShapeClass()
		{
		}

		/// <summary>
		/// The native call returns a pointer to a point, and its two components are read through
		/// bxao and bxam, in that argument order, to build a new Point2d. StartPoint and EndPoint
		/// below do the same with their own accessors.
		/// </summary>
		public unsafe override Point2d CenterPoint
		{
			get
			{
				// EnsureObject runs before GetNativeFeature in every getter of this class, and the
				// native pointer is only fetched after it; keep that order when adding a property.
				this.EnsureObject();
				// The pointer from GetNativeFeature is cast to AngularDimension2dFeature* with no
				// type check, so every getter here assumes the wrapped feature is an angular
				// dimension.
				NativePoint2d* value = Module1.bxuf((AngularDimension2dFeature*)this.GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(value), Module1.bxam(value));
				// GC.KeepAlive keeps this instance reachable until the native reads above have
				// returned, so the garbage collector cannot reclaim it while the raw pointer taken
				// from it is still in use. It has to stay after the last native call.
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override Point2d StartPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* value = Module1.bxug((AngularDimension2dFeature*)this.GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(value), Module1.bxam(value));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override Point2d EndPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* value = Module1.bxuh((AngularDimension2dFeature*)this.GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(value), Module1.bxam(value));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double Radius
		{
			get
			{
				this.EnsureObject();
				double value = Module1.bxvm((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowStartDimensionLine
		{
			// MarshalAs U1 makes this boolean cross an interop boundary as a single byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// Only a native value of exactly 1 gives true; 0, 2 or any other value gives
				// false. Every flag getter in this class uses the same == 1 test.
				bool value = Module1.ccwn((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowEndDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccwp((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.ArrowType StartArrowType
		{
			get
			{
				this.EnsureObject();
				ArrowType value = Module1.cdez((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				// The native ArrowType is cast to the public ArrowType by its number, with no
				// check that the number is a defined member, so the two enums have to keep the
				// same numbering. The other enum getters in this class convert the same way.
				return (ObleTia.WelnoRex.ArrowType)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.ArrowType EndArrowType
		{
			get
			{
				this.EnsureObject();
				ArrowType value = Module1.cdex((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArrowType)value;
			}
		}

		public unsafe override double StartArrowSize
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdev((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double EndArrowSize
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdet((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.PointedArrowSizePosition StartPointedArrowSizePosition
		{
			get
			{
				this.EnsureObject();
				PointedArrowSizePositionType value = Module1.ccwq((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.PointedArrowSizePosition)value;
			}
		}

		public unsafe override ObleTia.WelnoRex.PointedArrowSizePosition EndPointedArrowSizePosition
		{
			get
			{
				this.EnsureObject();
				PointedArrowSizePositionType value = Module1.ccwr((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.PointedArrowSizePosition)value;
			}
		}

		public unsafe override bool UseStartPointedArrowUserAngle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccwu((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool UseEndPointedArrowUserAngle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccwv((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double StartPointedArrowUserAngle
		{
			get
			{
				this.EnsureObject();
				double value = Module1.ccww((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double EndPointedArrowUserAngle
		{
			get
			{
				this.EnsureObject();
				double value = Module1.ccwx((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool StartArrowSizeEqualTextHeight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccxa((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool EndArrowSizeEqualTextHeight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.ccxb((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double StartOutsideLength
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cden((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double EndOutsideLength
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdel((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.ProjectionLineMode ProjectionLineMode
		{
			get
			{
				this.EnsureObject();
				DimProjectionLineMode value = Module1.cdej((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ProjectionLineMode)value;
			}
		}

		public unsafe override double StartProjectionLineOffset
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdeh((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double EndProjectionLineOffset
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdef((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double StartProjectionLineExtension
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cded((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override double EndProjectionLineExtension
		{
			get
			{
				this.EnsureObject();
				double value = Module1.cdeb((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowStartProjectionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cddz((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override bool ShowEndProjectionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cddx((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.AngleUnitFormatType AngleUnitFormatType
		{
			get
			{
				this.EnsureObject();
				AngleUnitFormatType value = Module1.cddv((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.AngleUnitFormatType)value;
			}
		}

		public unsafe override bool UseProjectionLineColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cddt((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.ColorItem ProjectionLineColor
		{
			get
			{
				this.EnsureObject();
				// A temporary shape gets null without any native call, so callers must handle a
				// null ColorItem. Any other shape type looks up the native number in the
				// document's color table. ProjectionLineLinetype and ProjectionLineLinewidth below
				// use the same split.
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.ColorItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					short number = Module1.cddr((AngularDimension2dFeature*)this.GetNativeFeature());
					result = this.doc.Colors.GetColorByNumber((int)number);
					// KeepAlive appears only in this branch, because the temporary branch never
					// touches the native pointer.
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe override bool UseProjectionLineLinetype
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cddp((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.LinetypeItem ProjectionLineLinetype
		{
			get
			{
				this.EnsureObject();
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinetypeItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					short number = Module1.cddn((AngularDimension2dFeature*)this.GetNativeFeature());
					result = this.doc.Linetypes.GetLinetypeByNumber((int)number);
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		public unsafe override bool UseProjectionLineLinewidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool value = Module1.cddl((AngularDimension2dFeature*)this.GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe override ObleTia.WelnoRex.LinewidthItem ProjectionLineLinewidth
		{
			get
			{
				this.EnsureObject();
				bool isTemporary = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinewidthItem result;
				if (isTemporary)
				{
					result = null;
				}
				else
				{
					short number = Module1.cddj((AngularDimension2dFeature*)this.GetNativeFeature());
					result = this.doc.Linewidths.GetLinewidthByNumber((int)number);
					GC.KeepAlive(this);
				}
				return result;
			}
		}

		/// <summary>
		/// Reads the same native number as ProjectionLineColor but skips the temporary check, so it
		/// returns a number even where ProjectionLineColor returns null. Widening from short to int
		/// keeps the sign, so a native -1 comes back as -1.
		/// </summary>
		public unsafe override int ProjectionLineColorNumber
		{
			get
			{
				this.EnsureObject();
				short number = Module1.cddr((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}

		/// <summary>
		/// Gives the raw number behind ProjectionLineLinetype, sharing cddn with it;
		/// ProjectionLineLinewidthNumber below does the same with cddj.
		/// </summary>
		public unsafe override int ProjectionLineLinetypeNumber
		{
			get
			{
				this.EnsureObject();
				short number = Module1.cddn((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}

		public unsafe override int ProjectionLineLinewidthNumber
		{
			get
			{
				this.EnsureObject();
				short number = Module1.cddj((AngularDimension2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)number;
			}
		}
	}
}
