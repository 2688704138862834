/*
 * A tolerance shape built on DimensionShapeBase4. It reads its point from the native feature cast
 * to Tolerance2dFeature, and it writes text through TrySetText, turning a failed set into an
 * exception.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;

namespace VallaTra
{
    internal partial class ToleranceShapeClass : DimensionShapeBase4
    {
        public ToleranceShapeClass()
        {
        }

        public override Point2d Point
        {
            get
            {
                unsafe
                {
                    this.EnsureObject();
                    // bxuj returns a native point, and bxao and bxam supply the first and second
                    // Point2d constructor arguments in that order.
                    NativePoint2d* gePnt2dPtr = Module1.bxuj((Tolerance2dFeature*)this.GetNativeFeature());
                    Point2d point2D = new Point2d(Module1.bxao(gePnt2dPtr), Module1.bxam(gePnt2dPtr));
                    GC.KeepAlive(this);
                    return point2D;
                }
            }
        }

        public override string Text
        {
            set
            {
                // A false result from TrySetText becomes InvalidOperationException, so a failed
                // write is never silent.
                if (!this.TrySetText(value))
                {
                    throw new InvalidOperationException();
                }
            }
        }
    }
}
