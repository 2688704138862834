/*
 * Adds the style and curve-parameter queries shared by styled shapes on top of the base wrapper,
 * each guarded by EnsureObject. Color, Linetype and Linewidth resolve native style numbers through
 * the document's tables, so they return null for temporary shapes, which have no document. The
 * plain number properties read the native value for every kind of shape. The parameter members
 * read the native feature's parameter range and periodicity.
 */
using System;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract class StyledShapeBase2 : ShapeBase2
	{
		public StyledShapeBase2()
		{
		}

		public override unsafe ColorItem Color
		{
			get
			{
				this.EnsureObject();
				ColorItem result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					// The native colour number is a short, widened before lookup in the document's
					// colour collection.
					int num = (int)Module1.bxns(this.GetNativeFeature());
					ColorItem colorByNumber = this.doc.Colors.GetColorByNumber(num);
					GC.KeepAlive(this);
					result = colorByNumber;
				}
				return result;
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				LinetypeItem result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					int num = (int)Module1.bxnt(this.GetNativeFeature());
					LinetypeItem linetypeByNumber = this.doc.Linetypes.GetLinetypeByNumber(num);
					GC.KeepAlive(this);
					result = linetypeByNumber;
				}
				return result;
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				LinewidthItem result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					int num = (int)Module1.bxnu(this.GetNativeFeature());
					LinewidthItem linewidthByNumber = this.doc.Linewidths.GetLinewidthByNumber(num);
					GC.KeepAlive(this);
					result = linewidthByNumber;
				}
				return result;
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				short num = Module1.bxns(this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)num;
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				short num = Module1.bxnt(this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)num;
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				short num = Module1.bxnu(this.GetNativeFeature());
				GC.KeepAlive(this);
				return (int)num;
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				this.EnsureObject();
				// The native range holds the start parameter at index 0 and the end parameter at
				// index 1.
				return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[0];
			}
		}

		public override unsafe double EndParameter
		{
			get
			{
				this.EnsureObject();
				return NativeMethods.FeatureGetParameterRange(this.GetNativeFeature())[1];
			}
		}

		public override unsafe bool IsPeriodic
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// The period from the out value is discarded here.
				return NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out _);
			}
		}

		public override unsafe double Period
		{
			get
			{
				this.EnsureObject();
				// The periodic flag is ignored, so this returns whatever period the native call
				// writes, even for a non-periodic feature.
				NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out double period);
				return period;
			}
		}
	}
}
