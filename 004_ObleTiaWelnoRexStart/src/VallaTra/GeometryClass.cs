/*
 * Implements the Geometry API: each method first passes every double argument through
 * ApiUtility.EnsureFiniteValue, then builds a Point2d, compares two values against a fixed
 * absolute tolerance, or hands angle conversion and wrapping to Module1. Each kind of value has
 * its own tolerance: parameters 1e-9, radians 1e-12, scales 1e-10.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	class GeometryClass : Geometry
	{
		public override Point2d CreatePoint(double x, double y)
		{
			ApiUtility.EnsureFiniteValue(x);
			ApiUtility.EnsureFiniteValue(y);
			var ret = new Point2d(x, y);
			// Keeps this instance reachable until the result exists, so it cannot be collected
			// partway through the call.
			GC.KeepAlive(this);
			return ret;
		}
		/// <summary>
		/// The return value is marshalled as a one-byte boolean.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsParameterEquals(double parameter1, double parameter2)
		{
			ApiUtility.EnsureFiniteValue(parameter1);
			ApiUtility.EnsureFiniteValue(parameter2);
			// The difference must be strictly below the tolerance: 1.0 against 1.0000000005
			// differs by 5e-10 and is equal, while a gap of 2e-9 is not.
			if (Math.Abs(parameter1 - parameter2) < 1e-9) {
				return true;
			}
			return false;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsRadianEquals(double angle1, double angle2)
		{
			ApiUtility.EnsureFiniteValue(angle1);
			ApiUtility.EnsureFiniteValue(angle2);
			// This tolerance is a thousand times tighter than the one for parameters.
			if (Math.Abs(angle1 - angle2) < 1e-12) {
				return true;
			}
			return false;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsScaleEquals(double scale1, double scale2)
		{
			ApiUtility.EnsureFiniteValue(scale1);
			ApiUtility.EnsureFiniteValue(scale2);
			// The scale tolerance sits between the parameter and radian tolerances.
			if (Math.Abs(scale1 - scale2) < 1e-10) {
				return true;
			}
			return false;
		}
		public override double DegreeToRadian(double degree)
		{
			ApiUtility.EnsureFiniteValue(degree);
			// The conversion itself is done by Module1; this method only checks the input and
			// keeps the instance alive.
			double ret = Module1.DegreeToRadian(degree);
			GC.KeepAlive(this);
			return ret;
		}
		public override double RadianToDegree(double radian)
		{
			ApiUtility.EnsureFiniteValue(radian);
			double ret = Module1.RadianToDegree(radian);
			GC.KeepAlive(this);
			return ret;
		}
		public override double WrapAngleTo360(double degree)
		{
			ApiUtility.EnsureFiniteValue(degree);
			double ret = Module1.WrapAngleTo360(degree);
			GC.KeepAlive(this);
			return ret;
		}
		public override double WrapAngleTo2PI(double radian)
		{
			ApiUtility.EnsureFiniteValue(radian);
			double ret = Module1.WrapAngleTo2PI(radian);
			GC.KeepAlive(this);
			return ret;
		}
	}
}
