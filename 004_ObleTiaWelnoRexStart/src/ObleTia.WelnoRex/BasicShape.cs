using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>A basic shape: the kinds drawn in the basic shape settings (lines, arcs, curves, texts and the like).</summary>
    public abstract class BasicShape : Shape
    {
        /// <summary>The point at a parameter: an angle in radians on circles and ellipses, a length along lines, a segment index and fraction on polylines and b-spline control polygons.</summary>
        public virtual Point2d GetPointAtParameter(double parameter) => VallaTra.ShapeGeometry.GetPointAtParameter(this, parameter);

        /// <summary>The points where this shape and another cross.</summary>
        public virtual IntersectionPoint[] GetIntersectionPoints(BasicShape shape) => VallaTra.ShapeGeometry.GetIntersectionPoints(this, shape);
    }
}
