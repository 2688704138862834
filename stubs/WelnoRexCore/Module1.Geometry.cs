// Stand-in for the native CAD core of ObleTia WelnoRex: angle conversions (Module1, readable names),
// the point of a curve at a parameter, and the intersections of two curves, computed from the stored
// geometry: curves are cut into segments, and crossing segments are cut again until the crossing is exact.
using System;
using System.Collections.Generic;

internal partial class Module1
{
    internal static double DegreeToRadian(double degree) => degree * Math.PI / 180;

    internal static double RadianToDegree(double radian) => radian * 180 / Math.PI;

    internal static double WrapAngleTo360(double degree) => degree - 360 * Math.Floor(degree / 360);

    internal static double WrapAngleTo2PI(double radian) => bxvv(radian);
}

internal partial class CoreFeature
{
    // The parameter range: radians on circles, ellipses and arcs, length on a half-infinite line, segment index on polylines, 0..1 on b-splines.
    internal double[] ParameterRange()
    {
        switch (Type)
        {
            case FeatureType.Circle:
            case FeatureType.Ellipse:
                return new[] { 0, 2 * Math.PI };
            case FeatureType.EllipseArc:
                double start = Module1.DegreeToRadian(Values[0]), end = Module1.DegreeToRadian(Values[1]);
                return new[] { start, end > start ? end : end + 2 * Math.PI };
            case FeatureType.HalfInfiniteLine:
                return new[] { 0, 1e6 };
            case FeatureType.Line:
                return new[] { 0, Math.Sqrt(Math.Pow(Points[1].X - Points[0].X, 2) + Math.Pow(Points[1].Y - Points[0].Y, 2)) };
            case FeatureType.Polyline:
                return new double[] { 0, Points.Count - 1 };
            default:
                return new double[] { 0, 1 };
        }
    }

    internal double[] PointAt(double t)
    {
        switch (Type)
        {
            case FeatureType.Circle:
                return new[] { Points[0].X + Lengths[0] * Math.Cos(t), Points[0].Y + Lengths[0] * Math.Sin(t) };
            case FeatureType.Ellipse:
            case FeatureType.EllipseArc:
                double r = Module1.DegreeToRadian(Angles[0]), x = Lengths[0] * Math.Cos(t), y = Lengths[1] * Math.Sin(t);
                return new[] { Points[0].X + x * Math.Cos(r) - y * Math.Sin(r), Points[0].Y + x * Math.Sin(r) + y * Math.Cos(r) };
            case FeatureType.HalfInfiniteLine:
                double a = Module1.DegreeToRadian(Angles[0]);
                return new[] { Points[0].X + t * Math.Cos(a), Points[0].Y + t * Math.Sin(a) };
            case FeatureType.Line:
                double l = ParameterRange()[1];
                return new[] { Points[0].X + t / l * (Points[1].X - Points[0].X), Points[0].Y + t / l * (Points[1].Y - Points[0].Y) };
            case FeatureType.Polyline:
                int i = Math.Max(0, Math.Min((int)Math.Floor(t), Points.Count - 2));
                return new[] { Points[i].X + (t - i) * (Points[i + 1].X - Points[i].X), Points[i].Y + (t - i) * (Points[i + 1].Y - Points[i].Y) };
            case FeatureType.BSplineCurve:
                return DeBoor(t);
            default:
                return new[] { Points[0].X, Points[0].Y };
        }
    }

    // A clamped uniform b-spline of degree up to 3 over the control points, at t in 0..1 (de Boor).
    private double[] DeBoor(double t)
    {
        int n = Points.Count, p = Math.Min(3, n - 1), spans = n - p;
        double u = Math.Max(0, Math.Min(1, t)) * spans;
        int k = Math.Min((int)u, spans - 1) + p;
        Func<int, double> knot = j => Math.Max(0, Math.Min(spans, j - p));
        double[][] d = new double[p + 1][];
        for (int j = 0; j <= p; j++) d[j] = new[] { Points[j + k - p].X, Points[j + k - p].Y };
        for (int r = 1; r <= p; r++)
        {
            for (int j = p; j >= r; j--)
            {
                double alpha = (u - knot(j + k - p)) / (knot(j + 1 + k - r) - knot(j + k - p));
                d[j] = new[] { (1 - alpha) * d[j - 1][0] + alpha * d[j][0], (1 - alpha) * d[j - 1][1] + alpha * d[j][1] };
            }
        }
        return d[p];
    }
}

internal static partial class NativeMethods
{
    internal static unsafe double[] FeatureGetPointAtParameter(Feature2dBase* feature, double parameter) => CoreRecord.Of<CoreFeature>(feature).PointAt(parameter);

    internal static unsafe double[] FeatureGetParameterRange(Feature2dBase* feature) => CoreRecord.Of<CoreFeature>(feature).ParameterRange();

    // A circle and an ellipse are periodic, by their parameter range; the other curves are not.
    internal static unsafe bool FeatureIsPeriodic(Feature2dBase* feature, out double period)
    {
        CoreFeature f = CoreRecord.Of<CoreFeature>(feature);
        double[] range = f.ParameterRange();
        period = f.Type == FeatureType.Circle || f.Type == FeatureType.Ellipse ? range[1] - range[0] : 0;
        return period != 0;
    }

    // The parameter pairs where two features cross.
    internal static unsafe List<double[]> FeatureGetIntersections(Feature2dBase* feature1, Feature2dBase* feature2)
    {
        CoreFeature f = CoreRecord.Of<CoreFeature>(feature1), g = CoreRecord.Of<CoreFeature>(feature2);
        double[] r = f.ParameterRange(), s = g.ParameterRange();
        List<double[]> found = new List<double[]>();
        Cross(f, r[0], r[1], g, s[0], s[1], 64, 5, found);
        return found;
    }

    private static void Cross(CoreFeature f, double a1, double b1, CoreFeature g, double a2, double b2, int n, int depth, List<double[]> found)
    {
        for (int i = 0; i < n; i++)
        {
            double s1 = a1 + (b1 - a1) * i / n, e1 = a1 + (b1 - a1) * (i + 1) / n;
            double[] p = f.PointAt(s1), q = f.PointAt(e1);
            for (int j = 0; j < n; j++)
            {
                double s2 = a2 + (b2 - a2) * j / n, e2 = a2 + (b2 - a2) * (j + 1) / n;
                double[] u = g.PointAt(s2), v = g.PointAt(e2);
                double den = (q[0] - p[0]) * (v[1] - u[1]) - (q[1] - p[1]) * (v[0] - u[0]);
                if (den == 0) continue;
                double x = ((u[0] - p[0]) * (v[1] - u[1]) - (u[1] - p[1]) * (v[0] - u[0])) / den;
                double y = ((u[0] - p[0]) * (q[1] - p[1]) - (u[1] - p[1]) * (q[0] - p[0])) / den;
                if (x < -1e-9 || x > 1 + 1e-9 || y < -1e-9 || y > 1 + 1e-9) continue;
                if (depth > 0)
                {
                    Cross(f, s1, e1, g, s2, e2, 8, depth - 1, found);
                }
                else if (!found.Exists(t => Math.Abs(t[0] - (s1 + x * (e1 - s1))) < 1e-6))
                {
                    found.Add(new[] { s1 + x * (e1 - s1), s2 + y * (e2 - s2) });
                }
            }
        }
    }
}

internal static partial class NativeMethods
{
    // The smallest closed shape of the drawing (a circle, an ellipse, a polyline ending where it starts)
    // around a point, as a new region feature outlined by a copy of it; null when none is around it.
    internal static unsafe Feature2dBase* SearchRegion(DrawingFeatureBase* drawing, double x, double y)
    {
        CoreFeature best = null;
        double bestArea = double.MaxValue;
        foreach (CoreFeature f in CoreRecord.Of<CoreDrawing>(drawing).Features)
        {
            bool closed = f.Type == FeatureType.Circle || f.Type == FeatureType.Ellipse
                || f.Type == FeatureType.Polyline && f.Points.Count > 3 && f.Points[0].X == f.Points[f.Points.Count - 1].X && f.Points[0].Y == f.Points[f.Points.Count - 1].Y;
            if (!closed)
            {
                continue;
            }
            // The outline as a polygon: its area and whether it winds around the point.
            double[] range = f.ParameterRange();
            double area = 0, winding = 0;
            int n = f.Type == FeatureType.Polyline ? f.Points.Count - 1 : 256;
            for (int i = 0; i < n; i++)
            {
                double[] p = f.PointAt(range[0] + (range[1] - range[0]) * i / n), q = f.PointAt(range[0] + (range[1] - range[0]) * (i + 1) / n);
                area += (p[0] * q[1] - q[0] * p[1]) / 2;
                winding += Math.Atan2((p[0] - x) * (q[1] - y) - (p[1] - y) * (q[0] - x), (p[0] - x) * (q[0] - x) + (p[1] - y) * (q[1] - y));
            }
            if (Math.Abs(winding) > Math.PI && Math.Abs(area) < bestArea)
            {
                best = f;
                bestArea = Math.Abs(area);
            }
        }
        if (best == null)
        {
            return null;
        }
        CoreFeature region = new CoreFeature { Type = FeatureType.Region };
        region.Children.Add(best.Copy());
        return region.Ptr<Feature2dBase>();
    }
}
