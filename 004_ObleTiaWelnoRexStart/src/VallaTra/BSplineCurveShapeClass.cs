/*
 * Exposes the control point count of a wrapped native B-spline curve feature through one unmanaged
 * query.
 */
namespace VallaTra {
    using System;
    using ObleTia.WelnoRex;

    internal class BSplineCurveShapeClass : StyledShapeBase {
        public BSplineCurveShapeClass() {
        }

        public unsafe override int ControlPointCount {
            get {
                this.EnsureObject();
                var b = Module1.bwyr((BSplineCurve2dFeature*)this.GetNativeFeature());
                // Keeps this wrapper reachable until after the native call has used its feature
                // pointer.
                GC.KeepAlive(this);
                return b;
            }
        }
    }
}
