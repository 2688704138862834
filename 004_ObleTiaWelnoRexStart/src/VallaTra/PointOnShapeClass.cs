/*
 * Represents a position on a BasicShape as a stored parameter. Point is computed again on every
 * read by asking the shape for its point at that parameter.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	class PointOnShapeClass : PointOnShape
	{
		protected BasicShape shape;
		protected double param;

		public PointOnShapeClass(BasicShape shape, double param)
		{
			this.shape = shape;
			this.param = param;
		}
		public override Point2d Point {
			get {
				BasicShape obj = shape;
				// A missing shape is reported as ObjectDisposedException with an empty message.
				if (object.ReferenceEquals(obj, null))
				{
					throw new ObjectDisposedException("");
				}
				Point2d ret = obj.GetPointAtParameter(param);
				GC.KeepAlive(this);
				return ret;
			}
		}
		public override double Parameter {
			get {
				// Returns the stored value without consulting the shape.
				return param;
			}
		}
		public override BasicShape Shape {
			get {
				return shape;
			}
		}
	}
}
