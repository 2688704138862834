/*
 * Exposes a native 2D circle feature as a shape. Centre, radius and area are read through native
 * accessors after EnsureObject confirms the feature is still live. Diameter is derived from
 * Radius, and setting it scales the circle about its centre.
 */
using System;

using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class CircleShapeClass : StyledShapeBase2
	{
		public CircleShapeClass()
		{
		}

		public override unsafe ObleTia.WelnoRex.Geometry.Point2d Center
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* center = Module1.bxtb((Circle2dFeature*)this.GetNativeFeature());
				ObleTia.WelnoRex.Geometry.Point2d point2d = new ObleTia.WelnoRex.Geometry.Point2d(Module1.bxao(center), Module1.bxam(center));
				GC.KeepAlive(this);
				return point2d;
			}
		}

		public override unsafe double Radius
		{
			get
			{
				this.EnsureObject();
				double num = Module1.bxtc((Circle2dFeature*)this.GetNativeFeature());
				GC.KeepAlive(this);
				return num;
			}
		}

		public override double Diameter
		{
			get
			{
				return this.Radius * 2.0;
			}
			set
			{
				// Both factors are new over current diameter, so setting a diameter of 10 to 25
				// scales by 2.5 on each axis about the centre, which stays put.
				this.Scale(this.Center, value / this.Diameter, value / this.Diameter);
			}
		}

		public override unsafe double Area
		{
			get
			{
				this.EnsureObject();
				double num = Module1.byws(this.GetNativeFeature());
				GC.KeepAlive(this);
				return num;
			}
		}
	}
}
