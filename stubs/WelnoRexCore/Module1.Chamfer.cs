// Stand-in for the native CAD core of ObleTia WelnoRex: the chamfer of two straight shapes (lines,
// half-infinite lines, two-point polylines), computed from their stored geometry: the chamfer points lie
// on each shape at a side length from the corner, on the side of the picked point; the chamfer line
// joins them and, when trimming, each shape ends at its chamfer point.
using System;
using ObleTia.WelnoRex.Start.Active;

internal static partial class NativeMethods
{
    internal static unsafe NativePoint2d* LineGetPoint(Line2dFeature* line, int index) => CoreRecord.Of<CoreFeature>(line).Points[index].Ptr<NativePoint2d>();

    // The record id of the chamfer line, -1 when the shapes are not straight or do not meet.
    internal static unsafe long ChamferFeatures(Draw2dDocument* doc, Feature2dBase* feature1, double pick1X, double pick1Y, Feature2dBase* feature2, double pick2X, double pick2Y, int type, double length1, double length2, int trim)
    {
        CoreFeature f = CoreRecord.Of<CoreFeature>(feature1), g = CoreRecord.Of<CoreFeature>(feature2);
        double[] d1 = Direction(f), d2 = Direction(g);
        if (d1 == null || d2 == null || Math.Abs(d1[0] * d2[1] - d1[1] * d2[0]) < 1e-12)
        {
            return -1;
        }
        // The corner X, and each shape's way from it toward its picked point.
        double t = ((g.Points[0].X - f.Points[0].X) * d2[1] - (g.Points[0].Y - f.Points[0].Y) * d2[0]) / (d1[0] * d2[1] - d1[1] * d2[0]);
        double x = f.Points[0].X + t * d1[0], y = f.Points[0].Y + t * d1[1];
        double s1 = Math.Sign((pick1X - x) * d1[0] + (pick1Y - y) * d1[1]), s2 = Math.Sign((pick2X - x) * d2[0] + (pick2Y - y) * d2[1]);
        if (type == 0)
        {
            double angle = Math.Acos(Math.Max(-1, Math.Min(1, s1 * s2 * (d1[0] * d2[0] + d1[1] * d2[1]))));
            length1 = length2 = length1 / (2 * Math.Sin(angle / 2));
        }
        CorePoint c1 = new CorePoint { X = x + s1 * length1 * d1[0], Y = y + s1 * length1 * d1[1] };
        CorePoint c2 = new CorePoint { X = x + s2 * length2 * d2[0], Y = y + s2 * length2 * d2[1] };
        if (trim != 0)
        {
            Trim(f, x, y, s1, d1, c1);
            Trim(g, x, y, s2, d2, c2);
        }
        CoreDocument d = CoreRecord.Of<CoreDocument>(doc);
        d.FindFeature(f.RecordId, out CoreDrawing drawing);
        CoreFeature line = new CoreFeature { Type = FeatureType.Line, RecordId = d.NextRecordId++, Number = drawing.Features.Count + 1, DrawingId = drawing.Id, Layer = f.Layer };
        line.Points.AddRange(new[] { c1, c2 });
        drawing.Features.Add(line);
        return line.RecordId;
    }

    private static double[] Direction(CoreFeature f)
    {
        if (f.Type == FeatureType.HalfInfiniteLine)
        {
            double a = f.Angles[0] * Math.PI / 180;
            return new[] { Math.Cos(a), Math.Sin(a) };
        }
        if ((f.Type == FeatureType.Line || f.Type == FeatureType.Polyline) && f.Points.Count == 2)
        {
            double dx = f.Points[1].X - f.Points[0].X, dy = f.Points[1].Y - f.Points[0].Y, l = Math.Sqrt(dx * dx + dy * dy);
            return new[] { dx / l, dy / l };
        }
        return null;
    }

    // The shape keeps its part on the picked side: the end toward the corner moves to the chamfer point.
    private static void Trim(CoreFeature f, double x, double y, double side, double[] d, CorePoint c)
    {
        if (f.Type == FeatureType.HalfInfiniteLine)
        {
            f.Points[0] = new CorePoint { X = c.X, Y = c.Y };
            f.Angles[0] = Math.Atan2(side * d[1], side * d[0]) * 180 / Math.PI;
            return;
        }
        Func<CorePoint, double> along = p => side * ((p.X - x) * d[0] + (p.Y - y) * d[1]);
        int i = along(f.Points[0]) < along(f.Points[1]) ? 0 : 1;
        f.Points[i] = new CorePoint { X = c.X, Y = c.Y };
    }
}
