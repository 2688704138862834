/*
 * Maps each feature type to the managed shape class that wraps it, and builds shapes from either a
 * feature type or a native feature. The feature-type overload makes a bare instance by reflection.
 * The native-feature overload picks the class from the feature's type, then hands the new shape
 * the result of NativeMethods.CopyFeature as a temporary shape. Feature types absent from the
 * table yield null throughout, and ShapeTemplateClass.EnsureObject uses the same table to check
 * that a shape still matches its feature.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    // The shape classes of the feature types: creates the shape class of a feature type or of a
    // native feature, and names the shape class type of a feature type (null for a type that has none).
    internal static class ShapeClass
    {
        /// <summary>
        /// Each feature type maps to exactly one class. A type absent here gets null from
        /// GetShapeClassType and from both CreateShape overloads, and it fails the type check in
        /// ShapeTemplateClass.EnsureObject.
        /// </summary>
        private static readonly Dictionary<FeatureType, Type> types = new Dictionary<FeatureType, Type>
        {
            { FeatureType.Circle, typeof(CircleShapeClass) },
            { FeatureType.BSplineCurve, typeof(BSplineCurveShapeClass) },
            { FeatureType.EllipseArc, typeof(EllipseArcShapeClass) },
            { FeatureType.Ellipse, typeof(EllipseShapeClass) },
            { FeatureType.HalfInfiniteLine, typeof(HalfInfiniteLineShapeClass) },
            { FeatureType.PointMarker, typeof(PointMarkerShapeClass) },
            { FeatureType.Balloon, typeof(BalloonShapeClass) },
            { FeatureType.Polyline, typeof(PolylineShapeClass) },
            { FeatureType.LayoutShape, typeof(LayoutShapeClass) },
            { FeatureType.OleFrame, typeof(OleObjectShapeClass) },
            { FeatureType.Lead, typeof(LeadShapeClass) },
            { FeatureType.DrawGroup, typeof(DrawGroupShapeClass) },
            { FeatureType.DrawComponent, typeof(DrawComponentShapeClass) },
            { FeatureType.Region, typeof(RegionShapeClass) },
            { FeatureType.Hatch, typeof(HatchShapeClass) },
            { FeatureType.Line, typeof(LineShapeClass) },
            { FeatureType.LinearDimension, typeof(LinearDimensionShapeClass) },
            { FeatureType.ParallelDimension, typeof(ParallelDimensionShapeClass) },
            { FeatureType.AngularDimension, typeof(AngularDimensionShapeClass) },
            { FeatureType.ArcDimension, typeof(ArcDimensionShapeClass) },
            { FeatureType.DiameterDimension, typeof(DiameterDimensionShapeClass) },
            { FeatureType.RadiusDimension, typeof(RadiusDimensionShapeClass) },
            { FeatureType.Tolerance, typeof(ToleranceShapeClass) },
        };

        public static Type GetShapeClassType(FeatureType type)
        {
            Type shapeType;
            // TryGetValue keeps an unmapped type from throwing KeyNotFoundException, so the caller
            // gets null instead.
            return types.TryGetValue(type, out shapeType) ? shapeType : null;
        }

        public static Shape CreateShape(FeatureType type)
        {
            Type shapeType = GetShapeClassType(type);
            // Relies on the mapped class having a public parameterless constructor, since
            // Activator.CreateInstance(Type) calls only that one.
            return shapeType == null ? null : (Shape)Activator.CreateInstance(shapeType);
        }

        // A temporary shape holding a copy of the feature.
        public static unsafe Shape CreateShape(Feature2dBase* feature)
        {
            Shape shape = CreateShape(Module1.bwya(feature));
            // The copy is made only for a mapped type, so an unmapped feature is never copied and
            // null is returned.
            if (shape != null)
            {
                ((IShapeClassAdaptor)shape).SetTemporaryShape(NativeMethods.CopyFeature(feature));
            }
            return shape;
        }
    }
}
