/*
 * Reads a half-infinite line's base point and direction angle from the native semi-infinite line
 * feature that the inherited GetNativeFeature resolves, after EnsureObject confirms the shape is
 * still live.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class HalfInfiniteLineShapeClass : StyledShapeBase3
	{
		public unsafe override Point2d Point
		{
			get
			{
				EnsureObject();
				NativePoint2d* nativeFeature = Module1.bxtq((SemiInfiniteLine2dFeature*)GetNativeFeature());
				Point2d result = new Point2d(Module1.bxao(nativeFeature), Module1.bxam(nativeFeature));
				// Keeps this wrapper reachable until the native reads above have finished.
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe override double Angle
		{
			get
			{
				EnsureObject();
				SemiInfiniteLine2dFeature* nativeFeature = (SemiInfiniteLine2dFeature*)GetNativeFeature();
				double num = Module1.bxvv(Module1.bxvu(Module1.bxvt(), Module1.bxtr(nativeFeature)));
				num = Module1.bxxs(num);
				GC.KeepAlive(this);
				return num;
			}
		}
	}
}
