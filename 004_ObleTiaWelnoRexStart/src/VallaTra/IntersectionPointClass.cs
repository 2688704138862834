/*
 * Holds the two PointOnShape values that describe one intersection, one on each shape, and returns
 * them unchanged.
 */
using System.Runtime.Serialization.Formatters.Binary;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	class IntersectionPointClass : IntersectionPoint
	{
		protected PointOnShape pointOnShape1;
		protected PointOnShape pointOnShape2;

		/// <summary>
		/// The arguments are stored without any null check.
		/// </summary>
		public IntersectionPointClass(PointOnShapeClass pointOnShape1, PointOnShapeClass pointOnShape2)
		{
			this.pointOnShape1 = pointOnShape1;
			this.pointOnShape2 = pointOnShape2;
		}
		public override PointOnShape PointOnShape1 {
			get {
				return pointOnShape1;
			}
		}
		public override PointOnShape PointOnShape2 {
			get {
				return pointOnShape2;
			}
		}
	}
}
