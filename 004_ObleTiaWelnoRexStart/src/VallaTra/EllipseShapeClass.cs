/*
 * Exposes an ellipse's geometry: its center, both radii, rotation angle, area and the
 * minor-to-major radius ratio. Each getter validates the wrapper with EnsureObject, then casts the
 * pointer from GetNativeFeature to Ellipse2dFeature and reads the value through a Module1 call.
 * Values therefore come from the native feature at the moment of the call and are never stored in
 * the wrapper.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // Managed shape for Ellipse2dFeature.
    internal class EllipseShapeClass : AttributedShapeBase
    {
        #region "Public Expressions"
            public override Point2d Center
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // Read the native center point and copy it into the managed value.
                        NativePoint2d* center = Module1.bxtd((Ellipse2dFeature*)GetNativeFeature());
                        // Module1.bxao supplies the first constructor argument and Module1.bxam
                        // the second.
                        Point2d result = new Point2d(Module1.bxao(center), Module1.bxam(center));
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override double MajorRadius
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // RadiusRatio reads the same Module1.bxte value and uses it as its
                        // divisor.
                        double result = Module1.bxte((Ellipse2dFeature*)GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override double MinorRadius
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // RadiusRatio reads the same Module1.bxtf value and uses it as its
                        // numerator.
                        double result = Module1.bxtf((Ellipse2dFeature*)GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override double RotationAngle
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        double result = Module1.bxtg((Ellipse2dFeature*)GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override double Area
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // Unlike the other getters, the area call takes the base Feature2dBase
                        // pointer rather than the Ellipse2dFeature cast.
                        double result = Module1.byws(GetNativeFeature());
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }

            public override double RadiusRatio
            {
                get
                {
                    EnsureObject();
                    unsafe
                    {
                        // The ratio is defined only for a positive major radius.
                        Ellipse2dFeature* feature = (Ellipse2dFeature*)GetNativeFeature();
                        // Both radii are read through one pointer fetched once, so they come from
                        // the same feature.
                        double minorRadius = Module1.bxtf(feature);
                        double majorRadius = Module1.bxte(feature);
                        // The negated comparison rejects NaN as well as zero and negative values.
                        // All of these raise ObjectDisposedException instead of reaching the
                        // division.
                        if (!(majorRadius > 0.0))
                        {
                            throw new ObjectDisposedException("");
                        }

                        // For example, a minor radius of 2 and a major radius of 4 give 0.5.
                        double result = minorRadius / majorRadius;
                        GC.KeepAlive(this);
                        return result;
                    }
                }
            }
        #endregion
    }
}
