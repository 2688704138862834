/*
 * Adds style lookups and curve-parameter queries to NativeShapeBase8. Color, linetype and
 * linewidth are read from the native feature as numbers and, for attached shapes, turned into the
 * document's table items. Parameter range and periodicity come through NativeMethods. Every getter
 * first calls EnsureObject.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract class StyledShapeBase4 : NativeShapeBase8
	{
		public StyledShapeBase4()
		{
		}

		public override unsafe ColorItem Color
		{
			get
			{
				this.EnsureObject();
				// Temporary shapes have no document tables to search, so the item getters return
				// null, while the number getters below still read the raw values.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int colorNumber = (int)Module1.bxns(this.GetNativeFeature());
				ColorItem colorByNumber = this.doc.Colors.GetColorByNumber(colorNumber);
				GC.KeepAlive(this);
				return colorByNumber;
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int linetypeNumber = (int)Module1.bxnt(this.GetNativeFeature());
				LinetypeItem linetypeByNumber = this.doc.Linetypes.GetLinetypeByNumber(linetypeNumber);
				GC.KeepAlive(this);
				return linetypeByNumber;
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				int linewidthNumber = (int)Module1.bxnu(this.GetNativeFeature());
				LinewidthItem linewidthByNumber = this.doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
				GC.KeepAlive(this);
				return linewidthByNumber;
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				int result = (int)Module1.bxns(this.GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				int result = (int)Module1.bxnt(this.GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				int result = (int)Module1.bxnu(this.GetNativeFeature());
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				this.EnsureObject();
				// The range comes back as two values, start at index 0 and end at index 1; each of
				// these properties fetches the range separately.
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
			get
			{
				this.EnsureObject();
				// The period output is discarded here, and Period reads it while ignoring the
				// returned flag.
				return NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out _);
			}
		}
		public override unsafe double Period
		{
			get
			{
				this.EnsureObject();
				NativeMethods.FeatureIsPeriodic(this.GetNativeFeature(), out double period);
				return period;
			}
		}
	}
}
