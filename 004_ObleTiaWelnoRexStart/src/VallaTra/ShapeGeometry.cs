/*
 * Turns native geometry queries on basic shapes into managed values: the point at a curve
 * parameter, and the points where two shapes cross. Each query first validates its shapes, then
 * passes their native features to the core, and the raw double arrays that come back are
 * repackaged here.
 */
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    // The points on basic shapes and their intersections, computed by the core from the shapes' features.
    internal static class ShapeGeometry
    {
        public static unsafe Point2d GetPointAtParameter(BasicShape shape, double parameter)
        {
            ApiUtility.EnsureFiniteValue(parameter);
            ((IShapeClassAdaptor)shape).EnsureObject();
            double[] point = NativeMethods.FeatureGetPointAtParameter(((IShapeClassAdaptor)shape).GetNativeFeature(), parameter);
            // Entry 0 of the array is taken as x and entry 1 as y.
            return new Point2d(point[0], point[1]);
        }

        public static unsafe IntersectionPoint[] GetIntersectionPoints(BasicShape shape1, BasicShape shape2)
        {
            ((IShapeClassAdaptor)shape1).EnsureObject();
            ((IShapeClassAdaptor)shape2).EnsureObject();
            List<IntersectionPoint> points = new List<IntersectionPoint>();
            foreach (double[] parameters in NativeMethods.FeatureGetIntersections(((IShapeClassAdaptor)shape1).GetNativeFeature(), ((IShapeClassAdaptor)shape2).GetNativeFeature()))
            {
                // Each pair holds one parameter per shape, index 0 on shape1 and index 1 on
                // shape2; no intersections gives an empty array.
                points.Add(new IntersectionPointClass(new PointOnShapeClass(shape1, parameters[0]), new PointOnShapeClass(shape2, parameters[1])));
            }
            return points.ToArray();
        }
    }
}
