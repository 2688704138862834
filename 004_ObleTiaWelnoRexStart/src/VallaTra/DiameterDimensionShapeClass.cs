/*
 * Adds diameter-specific getters on top of AbstractDimensionShape. Each getter here casts the
 * pointer from GetNativeFeature to DiameterDimension2dFeature and reads one setting through
 * Module1, so it assumes the native feature really is a diameter dimension. The color, text,
 * tolerance and arrow-position settings come from the base class. Every getter here keeps the base
 * sequence: EnsureObject, native read, conversion, then GC.KeepAlive(this).
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal class DiameterDimensionShapeClass : AbstractDimensionShape
	{
		public DiameterDimensionShapeClass()
		{
		}

		public override unsafe Point2d StartPoint
		{
			get
			{
				EnsureObject();
				// bxud returns a pointer to a native point. Its two components are read right away
				// by bxao and bxam and passed as the first and second Point2d arguments, so the
				// result holds the values read during this call.
				NativePoint2d* ptr = Module1.bxud((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(ptr), Module1.bxam(ptr));
				// ptr was obtained through this wrapper's native feature, so the wrapper is kept
				// reachable until both components have been read.
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe Point2d EndPoint
		{
			get
			{
				EnsureObject();
				// EndPoint builds its result the same way, from the point returned by bxue.
				NativePoint2d* ptr = Module1.bxue((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(ptr), Module1.bxam(ptr));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowStartDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Only a native value of exactly 1 gives true, as in the base class flags.
				bool result = Module1.ccux((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool ShowEndDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccuz((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.ArrowType StartArrowType
		{
			get
			{
				EnsureObject();
				// The unqualified ArrowType is not ObleTia.WelnoRex.ArrowType. It is converted by
				// numeric cast, with no check that the value is defined.
				ArrowType arrowType = Module1.ccva((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArrowType)arrowType;
			}
		}

		public unsafe override ObleTia.WelnoRex.ArrowType EndArrowType
		{
			get
			{
				EnsureObject();
				ArrowType arrowType = Module1.ccvb((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.ArrowType)arrowType;
			}
		}

		public unsafe override double StartArrowSize
		{
			get
			{
				EnsureObject();
				// Start and end arrow settings are separate native values (ccvc and ccvd here), so
				// the two ends can differ.
				double result = Module1.ccvc((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double EndArrowSize
		{
			get
			{
				EnsureObject();
				double result = Module1.ccvd((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override PointedArrowSizePosition StartPointedArrowSizePosition
		{
			get
			{
				EnsureObject();
				PointedArrowSizePositionType pointedArrowSizePositionType = Module1.ccve((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (PointedArrowSizePosition)pointedArrowSizePositionType;
			}
		}

		public unsafe override PointedArrowSizePosition EndPointedArrowSizePosition
		{
			get
			{
				EnsureObject();
				PointedArrowSizePositionType pointedArrowSizePositionType = Module1.ccvf((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (PointedArrowSizePosition)pointedArrowSizePositionType;
			}
		}

		public unsafe override bool UseStartPointedArrowUserAngle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccvi((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool UseEndPointedArrowUserAngle
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccvj((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double StartPointedArrowUserAngle
		{
			get
			{
				EnsureObject();
				// The angle is read independently of UseStartPointedArrowUserAngle; the value is
				// returned whatever that flag holds.
				double result = Module1.ccvk((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double EndPointedArrowUserAngle
		{
			get
			{
				EnsureObject();
				double result = Module1.ccvl((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool StartArrowSizeEqualTextHeight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Exact-1 test; this flag does not affect the value StartArrowSize returns.
				bool result = Module1.ccvo((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override bool EndArrowSizeEqualTextHeight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool result = Module1.ccvp((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double StartOutsideLength
		{
			get
			{
				EnsureObject();
				double result = Module1.ccvq((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double EndOutsideLength
		{
			get
			{
				EnsureObject();
				double result = Module1.ccvr((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override ObleTia.WelnoRex.LengthUnitFormatType LengthUnitFormatType
		{
			get
			{
				EnsureObject();
				// The unqualified LengthUnitFormatType names the native enum, which is cast by
				// number to the public ObleTia.WelnoRex type.
				LengthUnitFormatType lengthUnitFormatType = Module1.ccvt((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (ObleTia.WelnoRex.LengthUnitFormatType)lengthUnitFormatType;
			}
		}

		public unsafe override double LengthScale
		{
			get
			{
				EnsureObject();
				double result = Module1.ccwi((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double LengthRound
		{
			get
			{
				EnsureObject();
				double result = Module1.ccvu((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override DimensionSeparateTextType SeparateText
		{
			get
			{
				EnsureObject();
				// Numeric enum cast from DimSeparateTextType to the public
				// DimensionSeparateTextType.
				DimSeparateTextType dimSeparateTextType = Module1.ccvv((DiameterDimension2dFeature*)(void*)GetNativeFeature());
				GC.KeepAlive(this);
				return (DimensionSeparateTextType)dimSeparateTextType;
			}
		}

		public unsafe override bool AddRPhi
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Exact-1 test: only a native 1 gives true.
				bool result = Module1.ccvw((DiameterDimension2dFeature*)(void*)GetNativeFeature()) == 1;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
