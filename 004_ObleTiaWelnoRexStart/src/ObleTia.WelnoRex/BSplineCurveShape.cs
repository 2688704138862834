/*
 * B-spline curve that adds only its control point count to CurveShape.
 */
namespace ObleTia.WelnoRex
{
    /// <summary>A b-spline curve.</summary>
    public abstract class BSplineCurveShape : CurveShape
    {
        public abstract int ControlPointCount { get; }
    }
}
