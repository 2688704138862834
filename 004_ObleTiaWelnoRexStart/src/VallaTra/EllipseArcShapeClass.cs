/*
 * Exposes the geometry of a native elliptical-arc feature as read-only properties of a styled
 * shape. Every getter first calls EnsureObject, which throws ObjectDisposedException unless the
 * shape still resolves to a native feature of the matching kind. It then casts GetNativeFeature's
 * pointer to EllipseArc2dFeature and reads one value through a Module1 function.
 * GC.KeepAlive(this) after each native read keeps this instance reachable until the read has
 * finished.
 */
using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    class EllipseArcShapeClass : StyledShape
    {
        public EllipseArcShapeClass()
        {
        }
        public override unsafe Point2d Center
        {
            get
            {
                this.EnsureObject();
                NativePoint2d* gePnt2d;
                { gePnt2d = Module1.bxth((EllipseArc2dFeature*)this.GetNativeFeature()); }
                // bxao and bxam read two values from the native point returned by bxth, and these
                // become the first and second Point2d arguments in that order.
                Point2d result = new Point2d(Module1.bxao(gePnt2d), Module1.bxam(gePnt2d));
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe double MajorRadius
        {
            get
            {
                this.EnsureObject();
                double majorRadius;
                { majorRadius = Module1.bxti((EllipseArc2dFeature*)this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return majorRadius;
            }
        }
        public override unsafe double MinorRadius
        {
            get
            {
                this.EnsureObject();
                double minorRadius;
                { minorRadius = Module1.bxtj((EllipseArc2dFeature*)this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return minorRadius;
            }
        }
        public override unsafe double RotationAngle
        {
            get
            {
                this.EnsureObject();
                double rotationAngle;
                { rotationAngle = Module1.bxtk((EllipseArc2dFeature*)this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return rotationAngle;
            }
        }
        public override unsafe double StartAngle
        {
            get
            {
                this.EnsureObject();
                double startAngle;
                { startAngle = Module1.bxtm((EllipseArc2dFeature*)this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return startAngle;
            }
        }
        public override unsafe double EndAngle
        {
            get
            {
                this.EnsureObject();
                double endAngle;
                { endAngle = Module1.bxtn((EllipseArc2dFeature*)this.GetNativeFeature()); }
                { GC.KeepAlive(this); }
                return endAngle;
            }
        }
        public override unsafe bool CounterClockwise
        {
            get
            {
                this.EnsureObject();
                ArcDirection arcDirection;
                { arcDirection = Module1.bxtl((EllipseArc2dFeature*)this.GetNativeFeature()); }
                // Only ArcDirection.CounterClockwise maps to true; any other direction returned by
                // bxtl gives false.
                bool result = arcDirection == ArcDirection.CounterClockwise;
                { GC.KeepAlive(this); }
                return result;
            }
        }
        public override unsafe double RadiusRatio
        {
            get
            {
                this.EnsureObject();
                EllipseArc2dFeature* arc;
                // The feature pointer is fetched once and both radius reads share it.
                double minorRadius;
                double majorRadius;
                { arc = (EllipseArc2dFeature*)this.GetNativeFeature(); }
                { minorRadius = Module1.bxtj(arc); }
                { majorRadius = Module1.bxti(arc); }
                // A positive major radius yields minor/major: minor 2 and major 4 give 0.5. A zero
                // or negative major radius skips the division and ends in ObjectDisposedException,
                // not in a zero, infinite or NaN ratio.
                if (majorRadius > 0.0)
                {
                    { GC.KeepAlive(this); }
                    return minorRadius / majorRadius;
                }
                throw new System.ObjectDisposedException("");
            }
        }
    }

}
